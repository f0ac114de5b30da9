/*
 * Adds a PostgreSQL schema change through EF Core migrations, tied to ManagementDbContext by its
 * attributes, that creates a coverage-plan log table and a denormalized coverage-plan-services
 * table, then fills the second from existing data. Only Up is defined, and it runs three steps in
 * order: create the log table, create the services table, then run one raw SQL INSERT ... SELECT.
 * The copy must come after the second CreateTable because it inserts into that table by name. The
 * raw SQL reads the older plan, plan-service and service tables and writes new rows without
 * changing those source tables.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240903174740_AddCoveragePlanServicesEntity")]
    public partial class AddCoveragePlanServicesEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The log table holds rows describing actions on coverage plans, and this migration
            // writes none into it. LogNumber is an identity column with the by-default strategy,
            // so PostgreSQL fills it from a sequence when an insert omits it but still accepts an
            // explicit value. ActionType maps a C# byte to smallint. The price list, service and
            // old/new value columns are nullable, so an entry can be stored with none of them set,
            // whereas user id, user name, description, action time and version must always be
            // present.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LogNumber = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CoveragePlanCode = table.Column<string>(type: "text", nullable: false),
                    CoveragePlanName = table.Column<string>(type: "text", nullable: false),
                    ActionType = table.Column<byte>(type: "smallint", nullable: false),
                    PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                    PriceListCode = table.Column<string>(type: "text", nullable: true),
                    PriceListName = table.Column<string>(type: "text", nullable: true),
                    ServiceCode = table.Column<string>(type: "text", nullable: true),
                    ServiceName = table.Column<string>(type: "text", nullable: true),
                    OldValue = table.Column<string>(type: "text", nullable: true),
                    NewValue = table.Column<string>(type: "text", nullable: true),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: false),
                    ActionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Version = table.Column<int>(type: "integer", nullable: false)
                });

            // Each row keeps copies of values from related records in prefixed columns. The
            // CoveragePlan_ and Service_ groups are required, while every MainPriceList_ column is
            // nullable, so a row can exist with no main price list. Percentages and prices use
            // numeric, which maps to C# decimal without binary rounding. ConcurrencyStamp is
            // capped at 40 characters. IsDeleted gets a database default of false, and the
            // creator, modifier and deleter columns with their times are nullable. Timestamps are
            // stored without time zone, so no offset is kept with them.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanServicesEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    InsuranceCoveragePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    PatientPercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    ServicePrice = table.Column<decimal>(type: "numeric", nullable: false),
                    InsuranceCoveragePrice = table.Column<decimal>(type: "numeric", nullable: false),
                    PatientPrice = table.Column<decimal>(type: "numeric", nullable: false),
                    CoveragePlan_Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlan_Code = table.Column<string>(type: "text", nullable: false),
                    CoveragePlan_Name = table.Column<string>(type: "text", nullable: false),
                    CoveragePlan_LockSynchronization = table.Column<bool>(type: "boolean", nullable: false),
                    Service_Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Service_HISCode = table.Column<string>(type: "text", nullable: false),
                    Service_Code = table.Column<string>(type: "text", nullable: false),
                    Service_Name = table.Column<string>(type: "text", nullable: false),
                    Service_ServiceType = table.Column<byte>(type: "smallint", nullable: false),
                    MainPriceList_DiscountPercentage = table.Column<decimal>(type: "numeric", nullable: true),
                    MainPriceList_CoveragePercentage = table.Column<decimal>(type: "numeric", nullable: true),
                    MainPriceList_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    MainPriceList_Code = table.Column<string>(type: "text", nullable: true),
                    MainPriceList_Name = table.Column<string>(type: "text", nullable: true),
                    MainPriceList_ActiveStatus = table.Column<bool>(type: "boolean", nullable: true),
                    Taxable = table.Column<bool>(type: "boolean", nullable: false),
                    Discountable = table.Column<bool>(type: "boolean", nullable: false),
                    PreAuthorization = table.Column<bool>(type: "boolean", nullable: false),
                    Refundable = table.Column<bool>(type: "boolean", nullable: false),
                    RefundablePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    PriceEditedManually = table.Column<bool>(type: "boolean", nullable: false),
                    ExtraProperties = table.Column<string>(type: "text", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is Id alone, and the column has no database default, so
                    // every insert must supply its own value; the copy below does this with
                    // gen_random_uuid(), giving each copied row a new random key unrelated to the
                    // source row's key. TenantId is taken from the joined plan row, ServiceType
                    // from the joined service row, and CreationTime from the source plan-service
                    // row.
                    table.PrimaryKey("PK_MasterdataCoveragePlanServicesEntity", x => x.Id);
                });

            // Inner joins drop plan-service rows whose plan or service is missing, and WHERE keeps
            // only rows whose MainPriceListId equals the plan's parent, complementary or last
            // complementary price list id; a null MainPriceListId matches none. Each CASE tests
            // those three in that order and takes the first match. Example: parent list P,
            // complementary list C, row MainPriceListId C: the parent test fails, the
            // complementary test passes, so discount, coverage, id, code and name all come from
            // the Complementary columns. Because WHERE repeats the CASE tests, no inserted row
            // reaches ELSE NULL. Every copied row gets ActiveStatus true and IsDeleted false.
            migrationBuilder.Sql(@"
                INSERT INTO public.""MasterdataCoveragePlanServicesEntity"" 
                   (""Id"", ""TenantId"", ""InsuranceCoveragePercentage"", ""PatientPercentage"", ""ServicePrice"", ""InsuranceCoveragePrice"", ""PatientPrice"", ""CoveragePlan_Id"", ""CoveragePlan_Code"", ""CoveragePlan_Name"", ""CoveragePlan_LockSynchronization"", ""Service_Id"", ""Service_HISCode"", ""Service_Code"", ""Service_Name"", ""Service_ServiceType"", ""MainPriceList_DiscountPercentage"", ""MainPriceList_CoveragePercentage"", ""MainPriceList_Id"", ""MainPriceList_Code"", ""MainPriceList_Name"", ""MainPriceList_ActiveStatus"", ""Taxable"", ""Discountable"", ""PreAuthorization"", ""Refundable"", ""RefundablePercentage"", ""PriceEditedManually"", ""ExtraProperties"", ""ConcurrencyStamp"", ""CreationTime"", ""CreatorId"", ""LastModificationTime"", ""LastModifierId"", ""IsDeleted"", ""DeleterId"", ""DeletionTime"")
                   SELECT 
                       gen_random_uuid() AS ""Id"",
                       cp.""TenantId"",
                       cps.""InsuranceCoveragePercentage"",
                       cps.""PatientPercentage"",
                       cps.""ServicePrice"",
                       cps.""InsuranceCoveragePrice"",
                       cps.""PatientPrice"",
                       cps.""CoveragePlanId"" AS ""CoveragePlan_Id"",
                       cp.""Code"" AS ""CoveragePlan_Code"",
                       cp.""Name"" AS ""CoveragePlan_Name"",
                       cp.""LockSynchronization"" AS ""CoveragePlan_LockSynchronization"",
                       cps.""ServiceId"" AS ""Service_Id"",
                       cps.""ServiceHisCode"" AS ""Service_HISCode"",
                       cps.""ServiceCode"" AS ""Service_Code"",
                       cps.""ServiceName"" AS ""Service_Name"",
                       s.""ServiceType"" AS ""Service_ServiceType"",
                       CASE 
                           WHEN cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"" THEN cp.""ParentCoveragePlan_DiscountPercentage""
                           WHEN cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"" THEN cp.""ComplementaryCoveragePlan_DiscountPercentage""
                           WHEN cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"" THEN cp.""LastComplementaryCoveragePlan_DiscountPercentage""
                           ELSE NULL
                       END AS ""MainPriceList_DiscountPercentage"",
                       CASE 
                           WHEN cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"" THEN cp.""ParentCoveragePlan_CoveragePercentage""
                           WHEN cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"" THEN cp.""ComplementaryCoveragePlan_CoveragePercentage""
                           WHEN cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"" THEN cp.""LastComplementaryCoveragePlan_CoveragePercentage""
                           ELSE NULL
                       END AS ""MainPriceList_CoveragePercentage"",
                       CASE 
                           WHEN cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"" THEN cp.""ParentCoveragePlan_PriceListId""
                           WHEN cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"" THEN cp.""ComplementaryCoveragePlan_PriceListId""
                           WHEN cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"" THEN cp.""LastComplementaryCoveragePlan_PriceListId""
                           ELSE NULL
                       END AS ""MainPriceList_Id"",
                       CASE 
                           WHEN cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"" THEN cp.""ParentCoveragePlan_PriceListCode""
                           WHEN cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"" THEN cp.""ComplementaryCoveragePlan_PriceListCode""
                           WHEN cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"" THEN cp.""LastComplementaryCoveragePlan_PriceListCode""
                           ELSE NULL
                       END AS ""MainPriceList_Code"",
                       CASE 
                           WHEN cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"" THEN cp.""ParentCoveragePlan_PriceListName""
                           WHEN cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"" THEN cp.""ComplementaryCoveragePlan_PriceListName""
                           WHEN cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"" THEN cp.""LastComplementaryCoveragePlan_PriceListName""
                           ELSE NULL
                       END AS ""MainPriceList_Name"",
                       true AS ""MainPriceList_ActiveStatus"",
                       cps.""Taxable"",
                       cps.""Discountable"",
                       cps.""PreAuthorization"",
                       cps.""Refundable"",
                       cps.""RefundablePercentage"",
                       cps.""PriceEditedManually"",
                       '{}' AS ""ExtraProperties"",
                       '' AS ""ConcurrencyStamp"",
                       cps.""CreationTime"",
                       NULL AS ""CreatorId"",
                       NULL AS ""LastModificationTime"",
                       NULL AS ""LastModifierId"",
                       FALSE AS ""IsDeleted"",
                       NULL AS ""DeleterId"",
                       NULL AS ""DeletionTime""
                   FROM 
                       public.""MasterdataCoveragePlanServices"" cps
                   JOIN 
                       public.""MasterdataCoveragePlans"" cp ON cps.""CoveragePlanId"" = cp.""Id""
                   JOIN 
                       public.""MasterdataServices"" s ON cps.""ServiceId"" = s.""Id""
                   WHERE
                       (cp.""ParentCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ParentCoveragePlan_PriceListId"")
                       OR (cp.""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""ComplementaryCoveragePlan_PriceListId"")
                       OR (cp.""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL AND cps.""MainPriceListId"" = cp.""LastComplementaryCoveragePlan_PriceListId"");
                   
            ");
        }
    }
}
