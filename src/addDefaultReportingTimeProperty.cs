/*
 * Adds a required decimal reporting-time column, stored as PostgreSQL numeric, to three
 * master-data tables, and removes the same three columns when rolled back. Up and Down touch the
 * same table and column pairs.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Storage.ValueConversion;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250213005111_addDefaultReportingTimeProperty")]
    public partial class addDefaultReportingTimeProperty : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is NOT NULL, the 0m default gives every existing row a zero
            // value, so adding the column cannot fail on populated tables.
            migrationBuilder.AddColumn<decimal>(
                name: "DefaultReportingTime",
                table: "MasterdataServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
            // This table gets the column under the Service_ prefixed name, with the same type and
            // zero default.
            migrationBuilder.AddColumn<decimal>(
                name: "Service_DefaultReportingTime",
                table: "MasterdataMainPriceListServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
            migrationBuilder.AddColumn<decimal>(
                name: "Service_DefaultReportingTime",
                table: "MasterdataCoveragePlanServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any reporting times stored in these columns. Re-applying Up
            // restores them only as zero.
            migrationBuilder.DropColumn(
                name: "DefaultReportingTime",
                table: "MasterdataServices");
            migrationBuilder.DropColumn(
                name: "Service_DefaultReportingTime",
                table: "MasterdataMainPriceListServices");
            migrationBuilder.DropColumn(
                name: "Service_DefaultReportingTime",
                table: "MasterdataCoveragePlanServices");
        }
    }
}
