/*
 * Schema migration for the management database context: Up adds a required boolean SendDicom
 * column to the MasterdataCoveragePlans table, and Down removes it, so the two steps undo each
 * other.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250820234315_addSendDicomToCoveragePlan")]
    public partial class addSendDicomToCoveragePlan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills this non-null column for rows already in the table, so the
            // column can be added without supplying a value per row.
            migrationBuilder.AddColumn<bool>(
                name: "SendDicom",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it; applying Up again resets every
            // row to false.
            migrationBuilder.DropColumn(
                name: "SendDicom",
                table: "MasterdataCoveragePlans");
        }
    }
}
