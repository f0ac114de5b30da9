/*
 * An Entity Framework Core migration for PostgreSQL that removes the PlatformUniqueId and HashedId
 * columns, and the unique indexes on them, from the referring and performing physician tables. Up
 * drops the four indexes, then the HashedId columns, then PlatformUniqueId. Down rebuilds them in
 * reverse order: it adds PlatformUniqueId, fills it from Id, adds HashedId as a stored column
 * computed from it, and only then creates the unique indexes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;
#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241216003458_removeUniquePlatformId")]
    public partial class removeUniquePlatformId : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The indexes are dropped before their columns, so every drop refers to objects that
            // still exist.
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

            // HashedId goes before PlatformUniqueId because it is a generated column computed from
            // PlatformUniqueId. PostgreSQL refuses to drop a column that a generated column still
            // depends on unless CASCADE is given.
            migrationBuilder.DropColumn(
                name: "HashedId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "HashedId",
                table: "UserManagementPerformingPhysicianEntity");



            // Dropping this column discards its stored values. Down restores the column filled
            // from each row's Id, not the old data.
            migrationBuilder.DropColumn(
                name: "PlatformUniqueId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "PlatformUniqueId",
                table: "UserManagementPerformingPhysicianEntity");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Existing rows first get the same default value; the updates below give each row its
            // own, so the unique indexes on this column can be built.
            migrationBuilder.AddColumn<string>(
                name: "PlatformUniqueId",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "PlatformUniqueId",
                table: "UserManagementPerformingPhysicianEntity",
                type: "text",
                nullable: false,
                defaultValue: "");

            // Casting Id to text gives, for example, an Id of 42 the value '42'. Rows get distinct
            // values only as far as their Id values are distinct, which the unique index on
            // PlatformUniqueId below requires.
            migrationBuilder.Sql("UPDATE \"UserManagementReferringPhysicianEntity\" SET \"PlatformUniqueId\" = \"Id\"::text;");
            migrationBuilder.Sql("UPDATE \"UserManagementPerformingPhysicianEntity\" SET \"PlatformUniqueId\" = \"Id\"::text;");
                
            
            // HashedId is a stored generated column. PostgreSQL computes it with the database
            // function create_hash for every existing row when the column is added, so the filled
            // PlatformUniqueId values are hashed rather than the empty default. It recomputes the
            // value whenever PlatformUniqueId changes, and char(64) pads shorter results with
            // spaces to 64 characters.
            migrationBuilder.AddColumn<string>(
                name: "HashedId",
                table: "UserManagementReferringPhysicianEntity",
                type: "char(64)",
                maxLength: 64,
                nullable: true,
                computedColumnSql: "create_hash(\"PlatformUniqueId\")",
                stored: true);

            migrationBuilder.AddColumn<string>(
                name: "HashedId",
                table: "UserManagementPerformingPhysicianEntity",
                type: "char(64)",
                maxLength: 64,
                nullable: true,
                computedColumnSql: "create_hash(\"PlatformUniqueId\")",
                stored: true);



            // The unique index on HashedId builds only if create_hash returns different results
            // for the distinct PlatformUniqueId values. It also builds if the results are NULL,
            // since PostgreSQL does not treat NULLs as equal in a unique index.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementReferringPhysicianEntity_HashedId",
                table: "UserManagementReferringPhysicianEntity",
                column: "HashedId",
                unique: true);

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

            // Each index comes after its column has been filled. If the index were created
            // earlier, the shared default value would make it fail on any table holding two or
            // more rows.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianEntity_PlatformUniqueId",
                table: "UserManagementPerformingPhysicianEntity",
                column: "PlatformUniqueId",
                unique: true);
        }
    }
}
