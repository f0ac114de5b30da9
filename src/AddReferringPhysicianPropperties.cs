/*
 * Adds nine columns to the UserManagementReferringPhysicianEntity table when the migration is
 * applied, and drops the same nine when it is reverted. Up runs when migrating forward and Down on
 * rollback, so both must name the same columns for a rollback to restore the earlier schema.
 * Column types use PostgreSQL names (uuid, text, boolean, smallint). Nullable columns start as
 * null on existing rows, while each non-nullable column carries a default so rows already in the
 * table can be filled when the column is added.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241026193006_AddReferringPhysicianPropperties")]
    public partial class AddReferringPhysicianPropperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable uuid, so existing rows simply hold null and no default is needed.
            migrationBuilder.AddColumn<Guid>(
                name: "AssignedUserId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ERPCode",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            // NOT NULL boolean: a non-nullable column can't be added to a table that already has
            // rows without a value to fill them, so existing rows get false.
            migrationBuilder.AddColumn<bool>(
                name: "MarkPatientsAsVip",
                table: "UserManagementReferringPhysicianEntity",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // A C# byte is stored as smallint because PostgreSQL has no one-byte integer column
            // type. Every byte value from 0 to 255 fits, and existing rows start at 0.
            migrationBuilder.AddColumn<byte>(
                name: "PatientPriority",
                table: "UserManagementReferringPhysicianEntity",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);

            migrationBuilder.AddColumn<bool>(
                name: "PortalLoginAccess",
                table: "UserManagementReferringPhysicianEntity",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "PortalLoginPassword",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PortalLoginUserName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "SkipNotification",
                table: "UserManagementReferringPhysicianEntity",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Non-nullable uuid, so existing rows receive the given default and keep it until they
            // are updated.
            migrationBuilder.AddColumn<Guid>(
                name: "StateId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its data, so rolling back and then reapplying Up leaves
            // rows with nulls and defaults, not their earlier values.
            migrationBuilder.DropColumn(
                name: "AssignedUserId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "ERPCode",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "MarkPatientsAsVip",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "PatientPriority",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "PortalLoginAccess",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "PortalLoginPassword",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "PortalLoginUserName",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "SkipNotification",
                table: "UserManagementReferringPhysicianEntity");

            // This matches the last column added in Up. Any column added to Up needs a matching
            // drop here, or Down won't fully revert the schema.
            migrationBuilder.DropColumn(
                name: "StateId",
                table: "UserManagementReferringPhysicianEntity");
        }
    }
}
