/*
 * EF Core migration that adds a table holding only a non-nullable Guid key stored as uuid; Down
 * drops the same table to undo Up.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

public partial class AddTenantIdentityClientConfig : Migration
{
    /// <summary>
    /// Creates the table that Down drops.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "AbpExtTenantIdentityClientConfigs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                // The primary key is named explicitly, so it is keyed on Id alone.
                table.PrimaryKey("PK_AbpExtTenantIdentityClientConfigs", x => x.Id);
            });
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also discards any rows stored in it.
        migrationBuilder.DropTable(
            name: "AbpExtTenantIdentityClientConfigs");
    }
}
