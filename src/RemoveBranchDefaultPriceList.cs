/*
 * An Entity Framework Core migration that, on Up, drops the three DefaultPriceList_ columns (code,
 * id and name) from the MasterdataBranches table. On Down, it adds the same three columns back as
 * nullable.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260901165035_RemoveBranchDefaultPriceList")]
    public partial class RemoveBranchDefaultPriceList : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The three drops don't depend on each other, so their order doesn't matter.
            migrationBuilder.DropColumn(
                name: "DefaultPriceList_PriceListCode",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultPriceList_PriceListId",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultPriceList_PriceListName",
                table: "MasterdataBranches");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns come back nullable and without a default, so every existing row gets
            // null. Values removed by Up are not restored.
            migrationBuilder.AddColumn<string>(
                name: "DefaultPriceList_PriceListCode",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);

            // The id maps a Guid to uuid, while the code and name map strings to text.
            migrationBuilder.AddColumn<Guid>(
                name: "DefaultPriceList_PriceListId",
                table: "MasterdataBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "DefaultPriceList_PriceListName",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);
        }
    }
}
