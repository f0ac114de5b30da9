/*
 * Renames one column of the MasterdataProviders table as an EF Core migration, with Down undoing
 * Up so the change can be rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250215151050_ShowInListIfNotActive")]
    public partial class ShowInListIfNotActive : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps each row's existing value and the column type, so no data is
            // converted.
            migrationBuilder.RenameColumn(
                name: "IsNotShowenInProviderList",
                table: "MasterdataProviders",
                newName: "ShowInListIfNotActive");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the exact former name, so Up then Down restores the schema.
            migrationBuilder.RenameColumn(
                name: "ShowInListIfNotActive",
                table: "MasterdataProviders",
                newName: "IsNotShowenInProviderList");
        }
    }
}
