/*
 * Adds a required boolean ForceUseOfProviderServiceCode column to MasterdataCoveragePlans on
 * upgrade, and removes it on rollback.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250103061804_CoveragePlan_ForceUseOfProviderServiceCode")]
    public partial class CoveragePlan_ForceUseOfProviderServiceCode : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, which PostgreSQL needs to add a NOT NULL
            // column to a populated table.
            migrationBuilder.AddColumn<bool>(
    name: "ForceUseOfProviderServiceCode",
    table: "MasterdataCoveragePlans",
    type: "boolean",
    nullable: false,
    defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored flags, so rollback then reapply resets every plan to false.
            migrationBuilder.DropColumn(
    name: "ForceUseOfProviderServiceCode",
    table: "MasterdataCoveragePlans");
        }
    }
}
