/*
 * Removes eight columns from the MasterdataProviders table in Up and recreates them in Down. The
 * attributes tie the migration to ManagementDbContext and give it the identifier that orders it
 * among other migrations. Down re-adds the same eight columns that Up drops, so applying and then
 * reverting restores the table's shape but not its data.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240812211908_removeProviderProperties")]
    /// <inheritdoc />
    public partial class removeProviderProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each DropColumn deletes the column along with every value stored in it, and nothing
            // here copies those values elsewhere first, so Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "IsEnabledMaxAmountPerProvider",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxAmountPerUser",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxTest",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxTestPerProvider",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaxAmountPerProvider",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaxAmountPerUser",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaxTestPerPatient",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "MaxTestPerProvider",
                table: "MasterdataProviders");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every re-added column is non-nullable, so existing rows must be filled with a
            // default: each boolean column comes back as false on every row, whatever it held
            // before Up.
            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxAmountPerProvider",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxAmountPerUser",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxTest",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxTestPerProvider",
                table: "MasterdataProviders",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The decimal columns use the numeric store type with default 0m, so a row that held,
            // say, 250.00 before Up reads 0 after Down.
            migrationBuilder.AddColumn<decimal>(
                name: "MaxAmountPerProvider",
                table: "MasterdataProviders",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "MaxAmountPerUser",
                table: "MasterdataProviders",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // The two integer columns likewise return as 0 on every existing row, and the column
            // default also supplies 0 to later inserts that omit them.
            migrationBuilder.AddColumn<int>(
                name: "MaxTestPerPatient",
                table: "MasterdataProviders",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaxTestPerProvider",
                table: "MasterdataProviders",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }
    }
}
