/*
 * Adds two non-nullable boolean columns to the UserManagementPatientEntity table through Up, and
 * removes the same two columns through Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261025205204_AddPatientUnverifiedFlags")]
    public partial class AddPatientUnverifiedFlags : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default lets these NOT NULL columns be added to a table that already has
            // rows, since every existing patient gets false.
            migrationBuilder.AddColumn<bool>(name: "IsEstimatedDob", table: "UserManagementPatientEntity", type: "boolean", nullable: false, defaultValue: false);
            migrationBuilder.AddColumn<bool>(name: "IsUnverified", table: "UserManagementPatientEntity", type: "boolean", nullable: false, defaultValue: false);
        }

        /// <summary>
        /// Dropping the columns discards any values stored in them, so rolling back cannot be
        /// undone without losing those flags.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "IsEstimatedDob", table: "UserManagementPatientEntity");
            migrationBuilder.DropColumn(name: "IsUnverified", table: "UserManagementPatientEntity");
        }
    }
}
