/*
 * Merges the procedure and performer schedule flags of MasterdataModalities into one column and,
 * on rollback, splits it back into two.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260724162933_MergeModalityScheduleActive")]
    public partial class MergeModalityScheduleActive : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps existing procedure values in place, so the update only has to OR in
            // the performer flag.
            migrationBuilder.RenameColumn(
                name: "IsProcedureScheduleActive",
                table: "MasterdataModalities",
                newName: "IsScheduleActive");

            // Must run before the drop; procedure false with performer true gives true.
            migrationBuilder.Sql(
                "UPDATE \"MasterdataModalities\" SET \"IsScheduleActive\" = (\"IsScheduleActive\" OR \"IsPerformerScheduleActive\");");

            migrationBuilder.DropColumn(
                name: "IsPerformerScheduleActive",
                table: "MasterdataModalities");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "IsScheduleActive",
                table: "MasterdataModalities",
                newName: "IsProcedureScheduleActive");

            // The false default fills existing rows of the non-null column until the copy below.
            migrationBuilder.AddColumn<bool>(
                name: "IsPerformerScheduleActive",
                table: "MasterdataModalities",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Both flags get the merged value, as Up kept no record of which was set.
            migrationBuilder.Sql(
                "UPDATE \"MasterdataModalities\" SET \"IsPerformerScheduleActive\" = \"IsProcedureScheduleActive\";");
        }
    }
}
