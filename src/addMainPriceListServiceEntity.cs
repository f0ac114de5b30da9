/*
 * Rolls back this Entity Framework Core migration by dropping the main price list services table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class addMainPriceListServiceEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row in it, so rolling back loses that data.
            migrationBuilder.DropTable(
                name: "MasterdataMainPriceListServicesTable");
        }
    }
}
