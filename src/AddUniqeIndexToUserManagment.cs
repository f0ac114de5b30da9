/*
 * Makes the user-management tables for referring physicians, performing physicians and patients
 * reject duplicate identifiers through unique database indexes. Up swaps each table's plain
 * HashedId index for a unique one of the same name and adds a unique PlatformUniqueId index, while
 * Down reverses both steps. EF Core runs Up when the database moves forward to this migration and
 * Down when it rolls back past it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240722184558_AddUniqeIndexToUserManagment")]
    /// <inheritdoc />
    public partial class AddUniqeIndexToUserManagment : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drops come first because an index name must be unused on its table before
            // CreateIndex can reuse it for the unique version.
            migrationBuilder.DropIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity");

            // After this drop, none of the three tables has a HashedId index until the creates
            // below run.
            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity");

            // Building a unique index fails if the table already has two rows with the same
            // HashedId, so the data must be cleaned of duplicates first or the migration stops
            // here.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity",
                column: "HashedId",
                unique: true);

            // Up creates PlatformUniqueId indexes without dropping anything first, so these names
            // must not already exist on the tables.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementReferringPhysicianEntity_PlatformUniqueId",
                table: "UserManagementReferringPhysicianEntity",
                column: "PlatformUniqueId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity",
                column: "HashedId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_PlatformUniqueId",
                table: "UserManagementPerformingPhysicianEntity",
                column: "PlatformUniqueId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity",
                column: "HashedId",
                unique: true);

            // Once created, any insert or update that repeats a PlatformUniqueId or HashedId in
            // one table is rejected by the database.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity",
                column: "PlatformUniqueId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes all six unique indexes, including the PlatformUniqueId ones that only
            // Up created.
            migrationBuilder.DropIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementReferringPhysicianEntity_PlatformUniqueId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_PlatformUniqueId",
                table: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity");

            // Only the HashedId indexes come back, now without unique, so the tables return to
            // their state before Up. PlatformUniqueId stays unindexed.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity",
                column: "HashedId");

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_HashedId",
                table: "UserManagementPerformingPhysicianEntity",
                column: "HashedId");

            // Because these indexes are not unique, duplicate values added after a rollback are
            // accepted. If such rows exist, running Up again will fail.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity",
                column: "HashedId");
        }
    }
}
