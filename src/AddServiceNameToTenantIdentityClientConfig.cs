/*
 * Moves the unique key on AbpExtTenantIdentityClientConfigs from (TenantId, ClientName) to
 * (TenantId, ClientName, ServiceName) and adds the required ServiceName column it needs. Down
 * reverses the steps in mirrored order.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260223015615_AddServiceNameToTenantIdentityClientConfig")]
    public partial class AddServiceNameToTenantIdentityClientConfig : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_AbpExtTenantIdentityClientConfigs_TenantId_ClientName",
                table: "AbpExtTenantIdentityClientConfigs");

            // Existing rows all get ServiceName "", so the new three-column index can be built:
            // each old (TenantId, ClientName) pair was already unique.
            migrationBuilder.AddColumn<string>(
                name: "ServiceName",
                table: "AbpExtTenantIdentityClientConfigs",
                type: "character varying(256)",
                maxLength: 256,
                nullable: false,
                defaultValue: "");

            // Down drops this index by the exact same name, so the two strings must stay
            // identical.
            migrationBuilder.CreateIndex(
                name: "IX_AbpExtTenantIdentityClientConfigs_TenantId_ClientName_Servi~",
                table: "AbpExtTenantIdentityClientConfigs",
                columns: new[] { "TenantId", "ClientName", "ServiceName" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The index covers ServiceName, so it must go before that column is dropped.
            migrationBuilder.DropIndex(
                name: "IX_AbpExtTenantIdentityClientConfigs_TenantId_ClientName_Servi~",
                table: "AbpExtTenantIdentityClientConfigs");

            migrationBuilder.DropColumn(
                name: "ServiceName",
                table: "AbpExtTenantIdentityClientConfigs");

            // This fails if two rows share TenantId and ClientName and differ only in ServiceName.
            migrationBuilder.CreateIndex(
                name: "IX_AbpExtTenantIdentityClientConfigs_TenantId_ClientName",
                table: "AbpExtTenantIdentityClientConfigs",
                columns: new[] { "TenantId", "ClientName" },
                unique: true);
        }
    }
}
