/*
 * Migration step that reshapes keys on the coverage plan service and log tables: it removes the
 * service table's foreign key, primary key and Id column, then rebuilds the log table's primary
 * key on the pair CoveragePlanId, Id and links each log row to a coverage plan.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddCoveragePlanServicesEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_MasterdataCoveragePlanServices_MasterdataCoveragePlans_Coverag~",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.DropPrimaryKey(
                name: "PK_MasterdataCoveragePlanServices",
                table: "MasterdataCoveragePlanServices");

            // The old log key is dropped first because a table holds one primary key, and its
            // replacement reuses this same name.
            migrationBuilder.DropPrimaryKey(
                name: "PK_MasterdataCoveragePlanLogs",
                table: "MasterdataCoveragePlanLogs");

            migrationBuilder.DropColumn(
                name: "Id",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.AddPrimaryKey(
                name: "PK_MasterdataCoveragePlanLogs",
                table: "MasterdataCoveragePlanLogs",
                columns: new[] { "CoveragePlanId", "Id" });

            // With cascade delete, removing a row from MasterdataCoveragePlans also removes every
            // log row whose CoveragePlanId matches its Id.
            migrationBuilder.AddForeignKey(
                name: "FK_MasterdataCoveragePlanLogs_MasterdataCoveragePlans_Coverage~",
                table: "MasterdataCoveragePlanLogs",
                column: "CoveragePlanId",
                principalTable: "MasterdataCoveragePlans",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
