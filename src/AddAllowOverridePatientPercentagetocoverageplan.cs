/*
 * An Entity Framework Core migration that adds a non-nullable boolean flag,
 * AllowOverridePatientPercentage, to the app.Melteria_Billing_Coverage_Plans table in Up, and
 * removes it in Down.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260301195842_Add AllowOverridePatientPercentage to coverage plan")]
    public partial class AddAllowOverridePatientPercentagetocoverageplan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows are filled with false, so a NOT NULL column can be added to a table
            // that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "AllowOverridePatientPercentage",
                schema: "app",
                table: "Melteria_Billing_Coverage_Plans",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any values stored per plan are lost, and running Up again resets every row to false.
            migrationBuilder.DropColumn(
                name: "AllowOverridePatientPercentage",
                schema: "app",
                table: "Melteria_Billing_Coverage_Plans");
        }
    }
}
