/*
 * Adds a non-null deposit amount and deposit flag to both main price list service and master room
 * tables, giving existing rows zero and false.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddMainPriceListServiceDeposit : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // numeric(38,18) keeps 18 digits after the point and 20 before it; the zero default
            // lets existing rows meet the non-null rule.
            migrationBuilder.AddColumn<decimal>(
                name: "Deposit",
                table: "MainPriceListServices",
                type: "numeric(38,18)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "HasDeposit",
                table: "MainPriceListServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Mirrors the service columns' types and defaults, so both tables store deposits
            // alike.
            migrationBuilder.AddColumn<decimal>(
                name: "Deposit",
                table: "MainPriceListMasterRooms",
                type: "numeric(38,18)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "HasDeposit",
                table: "MainPriceListMasterRooms",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }
    }
}
