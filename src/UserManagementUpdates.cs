/*
 * An Entity Framework Core migration for the ManagementDbContext schema. Up adds a non-null
 * integer EntityVersion column to four user-management tables, adds a nullable LinkedUserId uuid
 * column to the patient table, and indexes HashedId on the three physician and patient tables.
 * Down removes the indexes first and then the columns, undoing each change that Up makes.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240717022836_UserManagementUpdates")]
    public partial class UserManagementUpdates : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each existing row gets the default of 0, so the column can be non-null without a
            // table rewrite that fills in values by hand. The same holds for the three
            // EntityVersion additions that follow.
            migrationBuilder.AddColumn<int>(
                name: "EntityVersion",
                table: "UserManagementUserStorageEntity",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "EntityVersion",
                table: "UserManagementReferringPhysicianEntity",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "EntityVersion",
                table: "UserManagementPerformingPhysicianEntity",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "EntityVersion",
                table: "UserManagementPatientEntity",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // The column is nullable and has no default, so every existing patient row starts with
            // a null LinkedUserId.
            migrationBuilder.AddColumn<Guid>(
                name: "LinkedUserId",
                table: "UserManagementPatientEntity",
                type: "uuid",
                nullable: true);

            // These indexes are not marked unique, so rows may share a HashedId value. The
            // HashedId column must already exist in each table, because this migration does not
            // create it.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity",
                column: "HashedId");

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity",
                column: "HashedId");

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity",
                column: "HashedId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the indexes are dropped here. The HashedId columns they cover stay in place.
            migrationBuilder.DropIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity");

            // Rolling back discards the stored version numbers. If Up is applied again, every row
            // starts over at 0.
            migrationBuilder.DropColumn(
                name: "EntityVersion",
                table: "UserManagementUserStorageEntity");

            migrationBuilder.DropColumn(
                name: "EntityVersion",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "EntityVersion",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "EntityVersion",
                table: "UserManagementPatientEntity");

            // Any patient-to-user links stored in this column are lost on rollback and are not
            // restored by reapplying Up.
            migrationBuilder.DropColumn(
                name: "LinkedUserId",
                table: "UserManagementPatientEntity");
        }
    }
}
