/*
 * Adds cost and commission settings to the branch setup and pricing tables, then creates three
 * salary-calculation tables for OPD, clinical lab and radiology, and finally indexes their lookup
 * columns. Up first adds eleven non-nullable real columns across five existing tables, creates the
 * three tables with a uuid key and a cascading foreign key from BranchId to their matching branch
 * table, then creates fourteen indexes. Down undoes this by dropping the three new tables before
 * removing the added columns, so any data held in them is lost.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class addPerformingPhysicianSalaryCalculations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each added column is NOT NULL with a default of 0, so rows already in the table
            // receive 0 when the column is added; without the default, PostgreSQL would reject the
            // NOT NULL column on a non-empty table. The type "real" is PostgreSQL's 4-byte
            // floating point, which matches the C# float in AddColumn<float>.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringPhysicianCash",
                table: "AppBranchOPDSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Second of three setup columns that split the referring-physician commission into
            // Cash, Offline and Online variants; all three follow the same non-null, zero-default
            // pattern.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringPhysicianOffline",
                table: "AppBranchOPDSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Completes the Cash/Offline/Online trio on AppBranchOPDSetup; Down removes exactly
            // these three names, so renaming one here requires the matching change there.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringPhysicianOnline",
                table: "AppBranchOPDSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Adds a per-row Cost to lab test pricing; existing priced tests start at 0 until a
            // value is set.
            migrationBuilder.AddColumn<float>(
                name: "Cost",
                table: "AppBranchLabTestPricing",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Clinical lab setup gets its own Cash/Offline/Online commission trio, stored on
            // AppBranchLabSetup rather than on the pricing table.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringClinicalLabCash",
                table: "AppBranchLabSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Same non-null, zero-default pattern as the Cash column above.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringClinicalLabOffline",
                table: "AppBranchLabSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringClinicalLabOnline",
                table: "AppBranchLabSetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Radiology pricing gets a Cost column parallel to the one added to
            // AppBranchLabTestPricing.
            migrationBuilder.AddColumn<float>(
                name: "Cost",
                table: "AppBranchRadiologyPricing",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // Radiology setup receives the third Cash/Offline/Online commission trio, mirroring
            // the OPD and lab setup columns.
            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringRadiologistCash",
                table: "AppBranchRadiologySetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringRadiologistOffline",
                table: "AppBranchRadiologySetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            migrationBuilder.AddColumn<float>(
                name: "CommissionReferringRadiologistOnline",
                table: "AppBranchRadiologySetup",
                type: "real",
                nullable: false,
                defaultValue: 0f);

            // One row per OPD salary calculation. Every percentage and amount column is nullable,
            // so a missing value stays null instead of becoming 0, while TenantId, BranchId and
            // AppPerformingPhysicianId must always be present; the referring physician and front
            // desk ids are optional. The audit columns use "timestamp without time zone", so no
            // offset is stored with the times, and IsDeleted is a required flag kept beside the
            // nullable deleter and deletion time.
            migrationBuilder.CreateTable(
                name: "AppBranchOPDSalaryCalculations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProfessionalFeePercentage = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianCommissionPercentage = table.Column<float>(type: "real", nullable: true),
                    AdminShareAmount = table.Column<float>(type: "real", nullable: true),
                    PerformingPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    FrontDeskAmount = table.Column<float>(type: "real", nullable: true),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    AppPerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false),
                    AppReferringPhysicianId = table.Column<Guid>(type: "uuid", nullable: true),
                    AppFrontDeskId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the primary key and has no database default, so whoever inserts a row
                    // must supply the uuid.
                    table.PrimaryKey("PK_AppBranchOPDSalaryCalculations", x => x.Id);
                    // Deleting an AppBranchOPD row cascades to its salary calculations. BranchId
                    // points at AppBranchOPD, not at a general branch table, and it is the only
                    // foreign key declared for this table here; the App*Id columns are indexed
                    // below but this migration constrains none of them.
                    table.ForeignKey(
                        name: "FK_AppBranchOPDSalaryCalculations_AppBranchOPD_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AppBranchOPD",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Clinical lab variant of the same layout, adding LabStaffCommissionPercentage,
            // LabStaffAmount and an optional AppLabStaffId alongside the performing and referring
            // physician columns.
            migrationBuilder.CreateTable(
                name: "AppBranchClinicalLabSalaryCalculations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProfessionalFeePercentage = table.Column<float>(type: "real", nullable: true),
                    LabStaffCommissionPercentage = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianCommissionPercentage = table.Column<float>(type: "real", nullable: true),
                    AdminShareAmount = table.Column<float>(type: "real", nullable: true),
                    PerformingPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    LabStaffAmount = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    FrontDeskAmount = table.Column<float>(type: "real", nullable: true),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    AppPerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false),
                    AppLabStaffId = table.Column<Guid>(type: "uuid", nullable: true),
                    AppReferringPhysicianId = table.Column<Guid>(type: "uuid", nullable: true),
                    AppFrontDeskId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key on Id, supplied by the inserter as in the OPD table.
                    table.PrimaryKey("PK_AppBranchClinicalLabSalaryCalculations", x => x.Id);
                    // The trailing "~" marks a name Npgsql shortened to fit PostgreSQL's 63-byte
                    // identifier limit; any later migration that drops or renames this key must
                    // use the shortened text exactly as written. Deleting an AppBranchClinicalLab
                    // row removes its calculation rows.
                    table.ForeignKey(
                        name: "FK_AppBranchClinicalLabSalaryCalculations_AppBranchClinicalLab_~",
                        column: x => x.BranchId,
                        principalTable: "AppBranchClinicalLab",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Radiology variant, with RadiologistCommissionPercentage, RadiologistAmount and an
            // optional AppRadiologistId in place of the lab staff columns; the shared audit,
            // tenant and physician columns match the other two tables.
            migrationBuilder.CreateTable(
                name: "AppBranchRadiologySalaryCalculations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProfessionalFeePercentage = table.Column<float>(type: "real", nullable: true),
                    RadiologistCommissionPercentage = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianCommissionPercentage = table.Column<float>(type: "real", nullable: true),
                    AdminShareAmount = table.Column<float>(type: "real", nullable: true),
                    PerformingPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    RadiologistAmount = table.Column<float>(type: "real", nullable: true),
                    ReferringPhysicianAmount = table.Column<float>(type: "real", nullable: true),
                    FrontDeskAmount = table.Column<float>(type: "real", nullable: true),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    AppPerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false),
                    AppRadiologistId = table.Column<Guid>(type: "uuid", nullable: true),
                    AppReferringPhysicianId = table.Column<Guid>(type: "uuid", nullable: true),
                    AppFrontDeskId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key on the caller-supplied uuid Id.
                    table.PrimaryKey("PK_AppBranchRadiologySalaryCalculations", x => x.Id);
                    // Another shortened constraint name; it cascades deletes from
                    // AppBranchRadiology to these rows.
                    table.ForeignKey(
                        name: "FK_AppBranchRadiologySalaryCalculations_AppBranchRadiology_Bran~",
                        column: x => x.BranchId,
                        principalTable: "AppBranchRadiology",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index a column automatically just because it holds ids, so each
            // id column on the three tables gets its own single-column, non-unique index;
            // duplicates are allowed, so one front desk id can appear on many rows.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchOPDSalaryCalculations_AppFrontDeskId",
                table: "AppBranchOPDSalaryCalculations",
                column: "AppFrontDeskId");

            // Performing physician lookups on OPD calculations; the column is required, so every
            // row appears in this index with a value.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchOPDSalaryCalculations_AppPerformingPhysicianId",
                table: "AppBranchOPDSalaryCalculations",
                column: "AppPerformingPhysicianId");

            // Referring physician is nullable, so many rows may share a null here.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchOPDSalaryCalculations_AppReferringPhysicianId",
                table: "AppBranchOPDSalaryCalculations",
                column: "AppReferringPhysicianId");

            // Indexing BranchId helps both branch lookups and the cascade delete from
            // AppBranchOPD, which must find the child rows.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchOPDSalaryCalculations_BranchId",
                table: "AppBranchOPDSalaryCalculations",
                column: "BranchId");

            // The lab table's five indexes follow: front desk, lab staff, performing physician,
            // referring physician and branch.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchClinicalLabSalaryCalculations_AppFrontDeskId",
                table: "AppBranchClinicalLabSalaryCalculations",
                column: "AppFrontDeskId");

            migrationBuilder.CreateIndex(
                name: "IX_AppBranchClinicalLabSalaryCalculations_AppLabStaffId",
                table: "AppBranchClinicalLabSalaryCalculations",
                column: "AppLabStaffId");

            // This index name is also truncated with "~" to stay within the identifier limit; the
            // shortened form is the real name in the database.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchClinicalLabSalaryCalculations_AppPerformingPhysiciana~",
                table: "AppBranchClinicalLabSalaryCalculations",
                column: "AppPerformingPhysicianId");

            // Truncated the same way; the indexed column is AppReferringPhysicianId.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchClinicalLabSalaryCalculations_AppReferringPhysiciania~",
                table: "AppBranchClinicalLabSalaryCalculations",
                column: "AppReferringPhysicianId");

            // Supports the cascade from AppBranchClinicalLab.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchClinicalLabSalaryCalculations_BranchId",
                table: "AppBranchClinicalLabSalaryCalculations",
                column: "BranchId");

            // The radiology table's five indexes mirror the lab set, with AppRadiologistId in
            // place of AppLabStaffId.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchRadiologySalaryCalculations_AppFrontDeskId",
                table: "AppBranchRadiologySalaryCalculations",
                column: "AppFrontDeskId");

            migrationBuilder.CreateIndex(
                name: "IX_AppBranchRadiologySalaryCalculations_AppPerformingPhysicianId",
                table: "AppBranchRadiologySalaryCalculations",
                column: "AppPerformingPhysicianId");

            // Radiologist id is nullable, so rows without one share a null entry.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchRadiologySalaryCalculations_AppRadiologistId",
                table: "AppBranchRadiologySalaryCalculations",
                column: "AppRadiologistId");

            migrationBuilder.CreateIndex(
                name: "IX_AppBranchRadiologySalaryCalculations_AppReferringPhysicianId",
                table: "AppBranchRadiologySalaryCalculations",
                column: "AppReferringPhysicianId");

            // Last index; supports the cascade from AppBranchRadiology and completes the fourteen
            // created by Up.
            migrationBuilder.CreateIndex(
                name: "IX_AppBranchRadiologySalaryCalculations_BranchId",
                table: "AppBranchRadiologySalaryCalculations",
                column: "BranchId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its primary key, foreign key and indexes, so Down issues
            // no separate DropIndex or DropForeignKey calls. The new tables go first; nothing
            // created here references them, and the branch tables they point at are left in place.
            migrationBuilder.DropTable(
                name: "AppBranchOPDSalaryCalculations");

            // Any stored lab salary calculations are lost at this step.
            migrationBuilder.DropTable(
                name: "AppBranchClinicalLabSalaryCalculations");

            // Last of the three table drops; after it no object created by Up remains except the
            // added columns.
            migrationBuilder.DropTable(
                name: "AppBranchRadiologySalaryCalculations");

            // Column drops discard the stored commission values; running Up again recreates these
            // columns filled with 0, not the old values.
            migrationBuilder.DropColumn(
                name: "CommissionReferringPhysicianCash",
                table: "AppBranchOPDSetup");

            migrationBuilder.DropColumn(
                name: "CommissionReferringPhysicianOffline",
                table: "AppBranchOPDSetup");

            migrationBuilder.DropColumn(
                name: "CommissionReferringPhysicianOnline",
                table: "AppBranchOPDSetup");

            // Removes the lab test Cost added in Up; the table itself stays.
            migrationBuilder.DropColumn(
                name: "Cost",
                table: "AppBranchLabTestPricing");

            // Lab setup commission trio removed in the same Cash, Offline, Online order as it was
            // added.
            migrationBuilder.DropColumn(
                name: "CommissionReferringClinicalLabCash",
                table: "AppBranchLabSetup");

            migrationBuilder.DropColumn(
                name: "CommissionReferringClinicalLabOffline",
                table: "AppBranchLabSetup");

            migrationBuilder.DropColumn(
                name: "CommissionReferringClinicalLabOnline",
                table: "AppBranchLabSetup");

            // Removes the radiology pricing Cost; the name matches the lab Cost column but the
            // table differs.
            migrationBuilder.DropColumn(
                name: "Cost",
                table: "AppBranchRadiologyPricing");

            // Final trio, removed from AppBranchRadiologySetup.
            migrationBuilder.DropColumn(
                name: "CommissionReferringRadiologistCash",
                table: "AppBranchRadiologySetup");

            migrationBuilder.DropColumn(
                name: "CommissionReferringRadiologistOffline",
                table: "AppBranchRadiologySetup");

            // Last drop; after it the five altered tables hold only the columns they had before
            // Up.
            migrationBuilder.DropColumn(
                name: "CommissionReferringRadiologistOnline",
                table: "AppBranchRadiologySetup");
        }
    }
}
