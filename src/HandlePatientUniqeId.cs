/*
 * Schema migration for the management database that relaxes two indexes on the patient table. Up
 * swaps the unique indexes on HashedId and PlatformUniqueId for non-unique ones with the same
 * names, and Down swaps them back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241213083056_HandlePatientUniqeId")]
    public partial class HandlePatientUniqeId : Migration
    {

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each index is dropped before it is recreated because the new index reuses the same
            // name, and two indexes cannot share a name.
            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity");

            // With unique set to false, several patient rows may share a HashedId or
            // PlatformUniqueId, while lookups on these columns still use an index.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity",
                column: "HashedId",
                unique: false);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity",
                column: "PlatformUniqueId",
                unique: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity");

            // Creating a unique index fails if rows with duplicate values were stored after Up
            // ran, so rollback stops here until those duplicates are resolved.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_HashedId",
                table: "UserManagementPatientEntity",
                column: "HashedId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPatientEntity_PlatformUniqueId",
                table: "UserManagementPatientEntity",
                column: "PlatformUniqueId",
                unique: true);
        }
    }
}
