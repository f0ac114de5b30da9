using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class BranchAuthorityManagement : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops all three tables, so every stored branch access record is deleted
            // with them and is not restored by reapplying the migration.
            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementAuthorityBranches");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserBranchAuthorities");
        }
    }
}
