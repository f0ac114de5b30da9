/*
 * Defines the rollback step of an Entity Framework Core migration, which removes the modality
 * services table when the migration is reverted.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddModalityServiceEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every row stored in it, so reverting this migration loses
            // that data.
            migrationBuilder.DropTable(
                name: "MasterdataModalityServicesEntityTable");
        }
    }
}
