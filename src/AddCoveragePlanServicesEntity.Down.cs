/*
 * Rolls this migration back by dropping two coverage plan tables, the logs table first and then
 * the services table.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddCoveragePlanServicesEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also deletes every row in it, so a rollback loses any coverage plan
            // log data.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanLogs");

            // The services table is dropped only after the logs table is already gone.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanServicesEntity");
        }
    }
}
