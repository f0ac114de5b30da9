using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddNationalityAndIdentityTypeEntities : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MasterdataIdentityTypes");

            migrationBuilder.DropTable(
                name: "MasterdataNationalities");
        }
    }
}
