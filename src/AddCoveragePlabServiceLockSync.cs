/*
 * An EF Core migration that adds four non-nullable columns to the MasterdataCoveragePlanServices
 * table and removes them again on rollback. Up adds a boolean LockSynchronization flag plus a
 * service-group code, id and name. Down drops exactly those four columns, so running Up and then
 * Down leaves the table schema as it was.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240917204211_AddCoveragePlabServiceLockSync")]
    public partial class AddCoveragePlabServiceLockSync : Migration
    {
        /// <summary>
        /// Each column is NOT NULL, so every AddColumn gives a default value that is written into
        /// rows already in the table; without it, adding the column to a table that has rows would
        /// fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows start with this flag turned off.
            migrationBuilder.AddColumn<bool>(
                name: "LockSynchronization",
                table: "MasterdataCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The column types boolean, text and uuid are PostgreSQL type names, so this migration
            // is for a PostgreSQL provider.
            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataCoveragePlanServices",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<Guid>(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataCoveragePlanServices",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<string>(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataCoveragePlanServices",
                type: "text",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns loses any values stored in them after Up ran; the four drops do
            // not depend on each other, so their order does not matter.
            migrationBuilder.DropColumn(
                name: "LockSynchronization",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Code",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Id",
                table: "MasterdataCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "Service_ServiceGroup_Name",
                table: "MasterdataCoveragePlanServices");
        }
    }
}
