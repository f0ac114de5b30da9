/*
 * Schema migration for ManagementDbContext that adds a required boolean RequiresTechnician column
 * to the MasterdataServices table in Up and removes it in Down.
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
    [Migration("20261003041002_Add_RequiresTechnician_To_Services")]
    public partial class Add_RequiresTechnician_To_Services : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills the new non-nullable column on rows that already exist, so
            // adding it does not fail.
            migrationBuilder.AddColumn<bool>(
                name: "RequiresTechnician",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored value, and applying Up again restores only
            // false.
            migrationBuilder.DropColumn(
                name: "RequiresTechnician",
                table: "MasterdataServices");
        }
    }
}
