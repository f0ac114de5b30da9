/*
 * Adds three non-nullable service-group columns (code, id, name) to the
 * MasterdataMainPriceListServices table, and drops the same three columns on rollback. Down
 * mirrors Up column for column, so reverting removes exactly what Up added.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240916211525_AddMainPriceListGroup")]
    public partial class AddMainPriceListGroup : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows already in the table are filled with the
            // fixed default when the column is added.
            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataMainPriceListServices",
                type: "text",
                nullable: false,
                defaultValue: "");

            // The id column is typed uuid to hold a System.Guid, and existing rows likewise get a
            // fixed default rather than a value taken from any group.
            migrationBuilder.AddColumn<System.Guid>(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataMainPriceListServices",
                type: "uuid",
                nullable: false,
                defaultValue: new System.Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataMainPriceListServices",
                type: "text",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any group data stored in them, so running Up again
            // restores only the defaults.
            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataMainPriceListServices");
        }
    }
}
