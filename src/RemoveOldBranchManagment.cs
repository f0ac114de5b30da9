/*
 * Schema migration for ManagementDbContext; when applied, Up drops two tables, deleting their rows
 * with them.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241015051831_RemoveOldBranchManagment")]
    /// <inheritdoc />
    public partial class RemoveOldBranchManagment : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also deletes its data, so any rows that must survive have to be
            // copied out before this runs.
            migrationBuilder.DropTable(
                name: "ManagementBranchManagement");

            migrationBuilder.DropTable(
                name: "ManagementBranchUserRoles");
        }
    }
}
