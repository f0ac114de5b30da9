/*
 * EF Core schema migration that adds a required numeric deposit value to the main price list table
 * and a matching column to its log table. Down removes both columns again.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240826204350_AddDepositToMainPriceList")]
    public partial class AddDepositToMainPriceList : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows are filled with the default 0 when it
            // is added.
            migrationBuilder.AddColumn<decimal>(
                name: "Deposit",
                table: "MasterdataMainPriceLists",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // The log table gets its own copy of the deposit, also defaulting to 0 for existing
            // log rows.
            migrationBuilder.AddColumn<decimal>(
                name: "MainPriceListDeposit",
                table: "MasterdataMainPriceListLogs",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes any stored deposit values, so rolling back cannot
            // restore them.
            migrationBuilder.DropColumn(
                name: "Deposit",
                table: "MasterdataMainPriceLists");

            migrationBuilder.DropColumn(
                name: "MainPriceListDeposit",
                table: "MasterdataMainPriceListLogs");
        }
    }
}
