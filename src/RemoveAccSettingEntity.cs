/*
 * An Entity Framework Core migration for ManagementDbContext whose Up step removes the
 * MasterdataAccSettings table from the database.
 */
#nullable disable

using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

/// <inheritdoc />
[DbContext(typeof(ManagementDbContext))]
[Migration("20250103095634_RemoveAccSettingEntity")]
public partial class RemoveAccSettingEntity : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also discards every row stored in it.
        migrationBuilder.DropTable(
            name: "MasterdataAccSettings");
    }
}
