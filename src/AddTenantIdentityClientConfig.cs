using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

public partial class AddTenantIdentityClientConfig : Migration
{
    /// <summary>
    /// Reverts this migration by dropping the table; all stored tenant client configuration rows
    /// are lost.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            name: "AbpExtTenantIdentityClientConfigs");
    }
}
