/*
 * Moves the deposit from the main price list onto each of its services in the database schema. It
 * also replaces the log's single deposit column with a pair of old and updated service deposit
 * columns. Up drops the old columns and then adds the new ones, and Down does the reverse. No
 * values are copied across in either direction.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240907193450_AddMainPriceListServiceDeposit")]
    public partial class AddMainPriceListServiceDeposit : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping this column discards every stored price-list deposit, because nothing
            // copies them onto the services beforehand.
            migrationBuilder.DropColumn(
                name: "Deposit",
                table: "MasterdataMainPriceLists");

            migrationBuilder.DropColumn(
                name: "MainPriceListDeposit",
                table: "MasterdataMainPriceListLogs");

            // Being non-nullable with a default of 0 lets the column be added to a table that
            // already has rows, and each existing service row gets a deposit of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Deposit",
                table: "MasterdataMainPriceListServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Nullable, so log rows written before this change need no value here.
            migrationBuilder.AddColumn<decimal>(
                name: "ServiceOldDeposit",
                table: "MasterdataMainPriceListLogs",
                type: "numeric",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "ServiceUpdatedDeposit",
                table: "MasterdataMainPriceListLogs",
                type: "numeric",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes Up by first removing the columns it added and then restoring the dropped
            // ones.
            migrationBuilder.DropColumn(
                name: "Deposit",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "ServiceOldDeposit",
                table: "MasterdataMainPriceListLogs");

            migrationBuilder.DropColumn(
                name: "ServiceUpdatedDeposit",
                table: "MasterdataMainPriceListLogs");

            // The restored columns are non-nullable with a default of 0, so after a rollback every
            // row reads 0 rather than its former deposit.
            migrationBuilder.AddColumn<decimal>(
                name: "Deposit",
                table: "MasterdataMainPriceLists",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "MainPriceListDeposit",
                table: "MasterdataMainPriceListLogs",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
