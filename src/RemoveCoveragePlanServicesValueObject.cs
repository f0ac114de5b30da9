/*
 * Removes the MasterdataCoveragePlanServices table from the Management database schema through EF
 * Core's migration pipeline. Up drops the table and Down recreates it with its column layout, so
 * the migration can be applied or reverted against a PostgreSQL database via the Npgsql provider.
 * The DbContext and Migration attributes tie this class to ManagementDbContext and give its
 * identifier, which EF Core uses to order migrations and record which have been applied.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240903202341_RemoveCoveragePlanServicesValueObject")]
    public partial class RemoveCoveragePlanServicesValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every row it holds; reverting this migration later brings
            // back only the empty structure, not the data.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanServices");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Recreates the table with column names, store types and nullability given explicitly.
            // "id" and "Id" are distinct columns because EF Core quotes identifiers for
            // PostgreSQL. Only "Id" gets identity-by-default generation, so the database fills it
            // when an insert omits it. op_maximum_sentinel_points defaults to 100. The empty
            // constraints block adds no primary key, foreign key or unique constraint.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanServices",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    coverage_plan_tariff = table.Column<string>(type: "text", nullable: false),
                    extensions = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    insurance_membership = table.Column<bool>(type: "boolean", nullable: false),
                    ip_category_ip_ph = table.Column<decimal>(type: "numeric", nullable: false),
                    ip_category_ip_sk1 = table.Column<decimal>(type: "numeric", nullable: false),
                    CoveragePlanAssignableProviderTypesId = table.Column<Guid>(type: "uuid", nullable: false),
                    op_category_op_Generalsrv = table.Column<decimal>(type: "numeric", nullable: false),
                    op_category_op_SpecialSrv = table.Column<decimal>(type: "numeric", nullable: false),
                    hemodialysis_insurance_membership = table.Column<bool>(type: "boolean", nullable: false),
                    ip_false_diagnosis_when_discharged_without_codings = table.Column<bool>(type: "boolean", nullable: false),
                    ip_false_diagnosis_when_invalid_billing_patient_ic = table.Column<bool>(type: "boolean", nullable: false),
                    op_maximum_sentinel_points = table.Column<decimal>(type: "numeric", nullable: false, defaultValue: 100m),
                    op_products_handover = table.Column<string>(type: "text", nullable: false),
                    cp_code = table.Column<string>(type: "text", nullable: false),
                    facility_org_portal_id = table.Column<Guid>(type: "uuid", nullable: false),
                    op_tariff_model = table.Column<string>(type: "text", nullable: false),
                    outpatient_status = table.Column<decimal>(type: "numeric", nullable: false),
                    is_active = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                });
        }
    }
}
