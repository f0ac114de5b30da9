/*
 * An EF Core migration for the PostgreSQL-backed ManagementDbContext that removes two boolean
 * availability columns from the MasterdataRefundReasons table in Up, and recreates them in Down.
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
    [Migration("20250430223644_EditRefundEntity")]
    public partial class EditRefundEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column also discards the values stored in it, so Down cannot bring them
            // back.
            migrationBuilder.DropColumn(
                name: "AvaliableInOrder",
                table: "MasterdataRefundReasons");

            migrationBuilder.DropColumn(
                name: "AvaliableInReservation",
                table: "MasterdataRefundReasons");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as non-nullable with a default of false, so after a rollback
            // every existing row reads false rather than its earlier value.
            migrationBuilder.AddColumn<bool>(
                name: "AvaliableInOrder",
                table: "MasterdataRefundReasons",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // This matches the column above, so after a rollback both flags are false for all
            // existing rows.
            migrationBuilder.AddColumn<bool>(
                name: "AvaliableInReservation",
                table: "MasterdataRefundReasons",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }
    }
}
