/*
 * Entity Framework Core migration that, when applied to the management database, deletes the
 * MasterdataFiles table from the schema.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241223211645_RemoveMansterdataFileEntity")]
    public partial class RemoveMansterdataFileEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards every row stored in it, so applying this migration
            // loses that data.
            migrationBuilder.DropTable(
                name: "MasterdataFiles");
        }
    }
}
