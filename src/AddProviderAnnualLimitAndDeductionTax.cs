/*
 * Adds three required columns to the MasterdataProviders table and removes them again on rollback,
 * as an Entity Framework Core migration bound to ManagementDbContext. Up and Down touch the same
 * three columns, so the schema can be moved forward and back.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260816010514_AddProviderAnnualLimitAndDeductionTax")]
    /// <inheritdoc />
    public partial class AddProviderAnnualLimitAndDeductionTax : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows need a value because the column is NOT NULL, so they receive 0 instead
            // of failing the schema change.
            migrationBuilder.AddColumn<decimal>(
                name: "DeductionTaxPercentage",
                table: "MasterdataProviders",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "MaximumAnnualLimit",
                table: "MasterdataProviders",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Existing providers get false here, alongside the 0 limit set just above.
            migrationBuilder.AddColumn<bool>(
                name: "MaximumAnnualLimitActive",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored values, so running Up again restores only the defaults.
            migrationBuilder.DropColumn(
                name: "DeductionTaxPercentage",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaximumAnnualLimit",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaximumAnnualLimitActive",
                table: "MasterdataProviders");
        }
    }
}
