/*
 * Schema migration that adds a required boolean DisableSendDicomToPortal column to the
 * MasterdataProviders and MasterdataCoveragePlans tables and drops both again on rollback; EF Core
 * runs Up or Down for ManagementDbContext in the order set by the Migration attribute id.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261006024657_AddDisableSendDicomToPortalToProviderAndCoveragePlan")]
    public partial class AddDisableSendDicomToPortalToProviderAndCoveragePlan : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default gives every existing row a value, which a non-nullable column
            // needs when the table already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "DisableSendDicomToPortal",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "DisableSendDicomToPortal",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up by dropping both columns, so any flag values stored in them are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "DisableSendDicomToPortal",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "DisableSendDicomToPortal",
                table: "MasterdataCoveragePlans");
        }
    }
}
