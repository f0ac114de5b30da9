/*
 * Rolls back a schema change by dropping the AbpSessions and WhatsAppMessages tables.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    public partial class UpdateToAbp82AndAddWhatsApp : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table deletes its rows, so rolling back loses all stored sessions and
            // messages.
            migrationBuilder.DropTable(
                name: "AbpSessions");

            migrationBuilder.DropTable(
                name: "WhatsAppMessages");
        }
    }
}
