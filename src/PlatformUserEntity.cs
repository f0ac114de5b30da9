using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class PlatformUserEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The link table is dropped first, since it presumably references
            // ManagementPlatformUsers; dropping the parent first would fail on that reference.
            migrationBuilder.DropTable(
                name: "ManagementPlatformUserBranchUserRoles");

            // Rolling back deletes every stored platform user row.
            migrationBuilder.DropTable(
                name: "ManagementPlatformUsers");
        }
    }
}
