/*
 * Reshapes the UserManagementPerformingPhysicianEntity table for ManagementDbContext: Up removes
 * the two commission columns and adds Email and UserName, and Down reverses that. Entity Framework
 * Core applies or reverts it by its migration id.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241223180533_RemovePerformingPhysicianComission")]
    public partial class RemovePerformingPhysicianComission : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns deletes their stored values, and Down cannot bring those
            // values back.
            migrationBuilder.DropColumn(
                name: "CommissionTypeId",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "CommissionValue",
                table: "UserManagementPerformingPhysicianEntity");

            // Both new columns are nullable text, so existing rows can take the stated default
            // without any other backfill.
            migrationBuilder.AddColumn<string>(
                name: "Email",
                table: "UserManagementPerformingPhysicianEntity",
                type: "text",
                nullable: true,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "UserName",
                table: "UserManagementPerformingPhysicianEntity",
                type: "text",
                nullable: true,
                defaultValue: "");
        }

        /// <summary>
        /// Drops the new columns before re-adding the old ones, so the reverted table has the same
        /// shape as before Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Email",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "UserName",
                table: "UserManagementPerformingPhysicianEntity");

            // Re-added as non-nullable, so existing rows get 0 and 0.0 rather than their values
            // from before Up.
            migrationBuilder.AddColumn<int>(
                name: "CommissionTypeId",
                table: "UserManagementPerformingPhysicianEntity",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<double>(
                name: "CommissionValue",
                table: "UserManagementPerformingPhysicianEntity",
                type: "double precision",
                nullable: false,
                defaultValue: 0.0);
        }
    }
}
