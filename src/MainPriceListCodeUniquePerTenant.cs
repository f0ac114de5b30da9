/*
 * Up replaces the table-wide unique index on Code with a unique index on TenantId plus Code,
 * letting tenants reuse each other's codes; Down reverses this.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations;

[DbContext(typeof(ManagementDbContext))]
[Migration("20260625105523_MainPriceListCodeUniquePerTenant")]
public partial class MainPriceListCodeUniquePerTenant : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old index must go, since while it exists it still rejects a code reused by a second
        // tenant.
        migrationBuilder.DropIndex(
            name: "IX_MasterdataMainPriceLists_Code",
            table: "MasterdataMainPriceLists");

        migrationBuilder.CreateIndex(
            name: "IX_MasterdataMainPriceLists_TenantId_Code",
            table: "MasterdataMainPriceLists",
            columns: new[] { "TenantId", "Code" },
            unique: true);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex(
            name: "IX_MasterdataMainPriceLists_TenantId_Code",
            table: "MasterdataMainPriceLists");

        // Rolling back fails if two tenants have meanwhile stored the same code, since this index
        // forbids duplicates table-wide.
        migrationBuilder.CreateIndex(
            name: "IX_MasterdataMainPriceLists_Code",
            table: "MasterdataMainPriceLists",
            column: "Code",
            unique: true);
    }
}
