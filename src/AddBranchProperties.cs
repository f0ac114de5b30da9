/*
 * Adds two required columns to the MasterdataBranches table, and Down drops exactly those columns,
 * so rolling back restores the earlier schema.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240818221053_AddBranchProperties")]
    public partial class AddBranchProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get an empty string, so the non-nullable constraint holds on a table
            // that already has rows.
            migrationBuilder.AddColumn<string>(
                name: "IntegrationCode",
                table: "MasterdataBranches",
                type: "text",
                nullable: false,
                defaultValue: "");

            // Existing rows get an empty array rather than null, which keeps the new non-nullable
            // array column valid.
            migrationBuilder.AddColumn<double[]>(
                name: "MapsLocation",
                table: "MasterdataBranches",
                type: "float[]",
                nullable: false,
                defaultValue: new double[0]);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards any values written to it after Up ran.
            migrationBuilder.DropColumn(
                name: "IntegrationCode",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "MapsLocation",
                table: "MasterdataBranches");
        }
    }
}
