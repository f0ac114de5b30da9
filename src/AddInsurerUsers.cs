using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddInsurerUsers : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes the insurer users table and every row stored in it.
            migrationBuilder.DropTable(
                name: "ManagementInsurerUsers");
        }
    }
}
