/*
 * Reverses this migration's schema change when Entity Framework Core rolls it back through Down,
 * dropping four user-management tables, two of them for performing physicians.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable SA1202 // Elements should be ordered by access
namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class addPerformingPhysicianSalaryCalculations : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each DropTable removes the whole table with its rows, so rolling back discards any
            // data stored in these tables.
            migrationBuilder.DropTable(
                name: "UserManagementModalityGroups");

            migrationBuilder.DropTable(
                name: "UserManagementServices");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianModalityGroups");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianServices");
        }
    }
}
