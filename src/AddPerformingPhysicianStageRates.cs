#pragma warning disable CS8625
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations;

[DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
[Migration("20260828172017_AddPerformingPhysicianStageRates")]
    public partial class AddPerformingPhysicianStageRates : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the stored values, which a drop followed by an add would discard.
            migrationBuilder.RenameColumn(
                name: "CalculatedValue",
                table: "UserManagementPerformingPhysicianServices",
                newName: "VerifiedValue");

            migrationBuilder.RenameColumn(
                name: "CalculatedValue",
                table: "UserManagementPerformingPhysicianModalityGroups",
                newName: "VerifiedValue");

            // The column is non-nullable, so the default of 0m fills it in existing rows; without
            // a default, adding the column to a non-empty table would fail.
            migrationBuilder.AddColumn<decimal>(
                name: "ReVerifiedValue",
                table: "UserManagementPerformingPhysicianServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ReportedValue",
                table: "UserManagementPerformingPhysicianServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ReVerifiedValue",
                table: "UserManagementPerformingPhysicianModalityGroups",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Each added column gets the same numeric type, the same non-null rule and the same
            // zero default in both tables.
            migrationBuilder.AddColumn<decimal>(
                name: "ReportedValue",
                table: "UserManagementPerformingPhysicianModalityGroups",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards whatever values they hold, so rolling back and then
            // reapplying leaves them at 0.
            migrationBuilder.DropColumn(
                name: "ReVerifiedValue",
                table: "UserManagementPerformingPhysicianServices");

            migrationBuilder.DropColumn(
                name: "ReportedValue",
                table: "UserManagementPerformingPhysicianServices");

            migrationBuilder.DropColumn(
                name: "ReVerifiedValue",
                table: "UserManagementPerformingPhysicianModalityGroups");

            migrationBuilder.DropColumn(
                name: "ReportedValue",
                table: "UserManagementPerformingPhysicianModalityGroups");

            // The renames run last, after the drops, so they restore the CalculatedValue name that
            // the schema had before Up ran.
            migrationBuilder.RenameColumn(
                name: "VerifiedValue",
                table: "UserManagementPerformingPhysicianServices",
                newName: "CalculatedValue");

            migrationBuilder.RenameColumn(
                name: "VerifiedValue",
                table: "UserManagementPerformingPhysicianModalityGroups",
                newName: "CalculatedValue");
        }
    }
