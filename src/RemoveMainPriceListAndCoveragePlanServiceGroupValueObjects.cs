/*
 * Reshapes the service group columns of two master-data service tables under EF Core migrations.
 * Up drops each table's service group code column and renames its name and id columns from the
 * underscore-separated form to a joined form. Down renames them back and re-creates the code
 * columns. Both tables get identical changes, so an edit to one should be mirrored in the other
 * and in Down.
 */
#nullable disable

using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240925032245_RemoveMainPriceListAndCoveragePlanServiceGroupValueObjects")]
    public partial class RemoveMainPriceListAndCoveragePlanServiceGroupValueObjects : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored codes, and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataCoveragePlanServices");

            // Renaming keeps the existing name and id values in place, so unlike the code column
            // this step loses no data.
            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataMainPriceListServices",
                newName: "Service_ServiceGroupName");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataMainPriceListServices",
                newName: "Service_ServiceGroupId");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataCoveragePlanServices",
                newName: "Service_ServiceGroupName");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataCoveragePlanServices",
                newName: "Service_ServiceGroupId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes each rename from Up by swapping name and newName on the same table.
            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroupName",
                table: "MasterdataMainPriceListServices",
                newName: "Service_ServiceGroup_Name");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroupId",
                table: "MasterdataMainPriceListServices",
                newName: "Service_ServiceGroup_Id");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroupName",
                table: "MasterdataCoveragePlanServices",
                newName: "Service_ServiceGroup_Name");

            migrationBuilder.RenameColumn(
                name: "Service_ServiceGroupId",
                table: "MasterdataCoveragePlanServices",
                newName: "Service_ServiceGroup_Id");

            // The column is re-added as non-nullable text, so the default is needed to fill rows
            // that already exist. Those rows get the default rather than their former codes.
            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataMainPriceListServices",
                type: "text",
                nullable: false,
                defaultValue: "");

            // This mirrors the price list table, and its type, nullability and default must match
            // that table's for the two tables to stay aligned.
            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataCoveragePlanServices",
                type: "text",
                nullable: false,
                defaultValue: "");
        }
    }
}
