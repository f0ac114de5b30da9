/*
 * Adds Height and Weight text columns to the patient table in Up and drops them in Down, so
 * reverting restores the prior schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241111001728_AddPatientHeightAndWeight")]
    public partial class AddPatientHeightAndWeight : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing patient rows need no default and simply get null; values are
            // stored as free text, not numbers.
            migrationBuilder.AddColumn<string>(
                name: "Height",
                table: "UserManagementPatientEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Weight",
                table: "UserManagementPatientEntity",
                type: "text",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any height and weight data stored since Up ran.
            migrationBuilder.DropColumn(
                name: "Height",
                table: "UserManagementPatientEntity");

            migrationBuilder.DropColumn(
                name: "Weight",
                table: "UserManagementPatientEntity");
        }
    }
}
