/*
 * Adds a non-nullable boolean column to the MasterdataCoveragePlanServices table when applied, and
 * drops it again when the migration is reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250104124310_AddForceUseOfProviderServiceCodeToCoveragePlanValuObject")]
    public partial class AddForceUseOfProviderServiceCodeToCoveragePlanValuObject : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default gives existing rows a value, since PostgreSQL cannot add a NOT
            // NULL column without a default to a table that already holds rows.
            migrationBuilder.AddColumn<bool>(
                name: "CoveragePlan_ForceUseOfProviderServiceCode",
                table: "MasterdataCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards every stored flag value; reapplying resets them all to false.
            migrationBuilder.DropColumn(
                name: "CoveragePlan_ForceUseOfProviderServiceCode",
                table: "MasterdataCoveragePlanServices");
        }
    }
}
