using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddCallcenterEntities
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MasterdataCallReasons");

            migrationBuilder.DropTable(
                name: "MasterdataCallSubReasons");

            migrationBuilder.DropTable(
                name: "MasterdataCallSubTypes");

            migrationBuilder.DropTable(
                name: "MasterdataCallTypes");

            migrationBuilder.DropColumn(
                name: "ExtensionNumber",
                table: "UserManagementUserStorageEntity");

            migrationBuilder.DropColumn(
                name: "ExtensionNumber",
                table: "MasterdataLocalUsers");
        }
    }
}
