/*
 * An Entity Framework Core migration for ManagementDbContext that drops the SendDicom boolean
 * column from MasterdataCoveragePlans, and re-adds it when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261006025723_RemoveSendDicomFromCoveragePlan")]
    public partial class RemoveSendDicomFromCoveragePlan : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored SendDicom value, so rolling back cannot
            // bring them back.
            migrationBuilder.DropColumn(
                name: "SendDicom",
                table: "MasterdataCoveragePlans");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Re-added as non-nullable with a false default, so every existing row gets false
            // rather than its earlier value.
            migrationBuilder.AddColumn<bool>(
                name: "SendDicom",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }
    }
}
