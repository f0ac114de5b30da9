/*
 * An Entity Framework Core migration that adds three non-nullable columns to
 * MasterdataModalityServices and four to MasterdataModalities, and removes the same seven in Down.
 * Each column carries a default value, so rows that already exist get a value when Up runs instead
 * of breaking the not-null rule.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240810213328_AddModalityProperties")]
    public partial class AddModalityProperties : Migration
    {
        /// <summary>
        /// Up adds the services columns first, then the modality columns; the store types are given
        /// as strings rather than inferred.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // After the upgrade, every existing service row reads Active = false, so code that
            // filters on this flag treats old rows as inactive until they are updated.
            migrationBuilder.AddColumn<bool>(
                name: "Active",
                table: "MasterdataModalityServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The empty-string default lets existing rows satisfy the not-null text column without
            // a value being supplied.
            migrationBuilder.AddColumn<string>(
                name: "SuspensionNotes",
                table: "MasterdataModalityServices",
                type: "text",
                nullable: false,
                defaultValue: "");

            // No precision or scale is given, so the numeric column keeps whatever precision each
            // stored value has; existing rows start at 0.
            migrationBuilder.AddColumn<decimal>(
                name: "TimeConsumed",
                table: "MasterdataModalityServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Both modality permission flags start false for existing rows.
            migrationBuilder.AddColumn<bool>(
                name: "AllowDicomStore",
                table: "MasterdataModalities",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "AllowWorklist",
                table: "MasterdataModalities",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The name is used exactly as spelled here, so the entity property must match it.
            migrationBuilder.AddColumn<bool>(
                name: "ExculdeForReporting",
                table: "MasterdataModalities",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "NotesAndRestrictions",
                table: "MasterdataModalities",
                type: "text",
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Down drops all seven columns, which discards their data; running Up again restores only
        /// the defaults.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Active",
                table: "MasterdataModalityServices");

            migrationBuilder.DropColumn(
                name: "SuspensionNotes",
                table: "MasterdataModalityServices");

            migrationBuilder.DropColumn(
                name: "TimeConsumed",
                table: "MasterdataModalityServices");

            migrationBuilder.DropColumn(
                name: "AllowDicomStore",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "AllowWorklist",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "ExculdeForReporting",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "NotesAndRestrictions",
                table: "MasterdataModalities");
        }
    }
}
