/*
 * Entity Framework Core migration that removes two decimal percentage columns from the
 * MasterdataCoveragePlans table in Up and re-creates them in Down.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240813222132_RemoveCoverageAndDiscountPercentages")]
    public partial class RemoveCoverageAndDiscountPercentages : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes any values stored in it, and Down cannot bring them
            // back.
            migrationBuilder.DropColumn(
                name: "CoveragePercentage",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "DefaultDiscountPercentage",
                table: "MasterdataCoveragePlans");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need the 0m default when it is
            // re-created; after a rollback every plan reads 0 rather than its earlier value.
            migrationBuilder.AddColumn<decimal>(
                name: "CoveragePercentage",
                table: "MasterdataCoveragePlans",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Re-created the same way as CoveragePercentage, so every existing row also gets 0.
            migrationBuilder.AddColumn<decimal>(
                name: "DefaultDiscountPercentage",
                table: "MasterdataCoveragePlans",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
