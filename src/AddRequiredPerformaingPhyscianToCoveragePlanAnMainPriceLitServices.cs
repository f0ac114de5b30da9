/*
 * Adds a non-nullable boolean column Service_RequiredPerformaingPhyscian to the
 * MasterdataMainPriceListServices and MasterdataCoveragePlanServices tables, and Down drops both
 * again. EF Core runs Up when migrating forward and Down when rolling back, so the two must stay
 * mirror images.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241112092529_AddRequiredPerformaingPhyscianToCoveragePlanAnMainPriceLitServices")]
    public partial class AddRequiredPerformaingPhyscianToCoveragePlanAnMainPriceLitServices : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills this column for every existing row, which the NOT NULL
            // constraint would otherwise reject.
            migrationBuilder.AddColumn<bool>(
                name: "Service_RequiredPerformaingPhyscian",
                table: "MasterdataMainPriceListServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Service_RequiredPerformaingPhyscian",
                table: "MasterdataCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any stored flag values, and running Up again restores
            // them only as false.
            migrationBuilder.DropColumn(
                name: "Service_RequiredPerformaingPhyscian",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_RequiredPerformaingPhyscian",
                table: "MasterdataCoveragePlanServices");
        }
    }
}
