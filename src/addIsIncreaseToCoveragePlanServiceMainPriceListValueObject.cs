/*
 * Reworks the main price list columns on the MasterdataCoveragePlanServices table. Up renames the
 * discount percentage column to a plain percentage, adds a nullable IsIncrease flag and backfills
 * it. Down drops the flag and restores the old column name.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250324010628_addIsIncreaseToCoveragePlanServiceMainPriceListValueObject")]
    public partial class addIsIncreaseToCoveragePlanServiceMainPriceListValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the stored percentage values in place, where dropping and adding a
            // column would lose them.
            migrationBuilder.RenameColumn(
                name: "MainPriceList_DiscountPercentage",
                table: "MasterdataCoveragePlanServices",
                newName: "MainPriceList_Percentage");

            migrationBuilder.AddColumn<bool>(
                name: "MainPriceList_IsIncrease",
                table: "MasterdataCoveragePlanServices",
                type: "boolean",
                nullable: true);

            // Must run after AddColumn so the column exists. Rows that have a main price list get
            // false, so their percentages stay discounts; rows without one stay null.
            migrationBuilder.Sql(@"
                UPDATE public.""MasterdataCoveragePlanServices""
                SET ""MainPriceList_IsIncrease"" = false
                WHERE ""MainPriceList_Id"" IS NOT NULL;
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any IsIncrease values set after Up are lost here.
            migrationBuilder.DropColumn(
                name: "MainPriceList_IsIncrease",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.RenameColumn(
                name: "MainPriceList_Percentage",
                table: "MasterdataCoveragePlanServices",
                newName: "MainPriceList_DiscountPercentage");
        }
    }
}
