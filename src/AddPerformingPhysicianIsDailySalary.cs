/*
 * Adds a non-nullable boolean IsDailySalary column to the UserManagementPerformingPhysicianEntity
 * table for ManagementDbContext, and Down removes it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260823015451_AddPerformingPhysicianIsDailySalary")]
    public partial class AddPerformingPhysicianIsDailySalary : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive the default false, since a non-nullable column added to a
            // populated table needs a value for every row.
            migrationBuilder.AddColumn<bool>(
                name: "IsDailySalary",
                table: "UserManagementPerformingPhysicianEntity",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored flags, so re-running Up resets every row to false.
            migrationBuilder.DropColumn(
                name: "IsDailySalary",
                table: "UserManagementPerformingPhysicianEntity");
        }
    }
}
