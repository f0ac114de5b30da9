/*
 * Defines a PostgreSQL schema migration that adds a table of insurer users, each linked to one
 * identity user and one provider, with audit, soft-delete and concurrency columns. Up creates the
 * table with its primary key and two indexes. Down reverses it by dropping the table, which takes
 * the indexes with it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddInsurerUsers : Migration
    {
        /// <summary>
        /// Creates the insurer users table that Down drops, as InsurerUserEntityConfiguration maps it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // TenantId is the only nullable key-like column, so rows may exist with no tenant.
            // IsDeleted defaults to false, so inserts that omit it create live rows. The
            // timestamps keep no offset.
            migrationBuilder.CreateTable(
                name: "ManagementInsurerUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    IdentityUserId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProviderName = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: false),
                    UserName = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: false),
                    Name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: false),
                    Email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    ExtraProperties = table.Column<string>(type: "text", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Id has no database default, so every insert must supply its own Guid.
                    table.PrimaryKey("PK_ManagementInsurerUsers", x => x.Id);
                });

            // The index is unique and has no filter on IsDeleted, so a soft-deleted row still
            // blocks a second row for the same identity user.
            migrationBuilder.CreateIndex(
                name: "IX_ManagementInsurerUsers_IdentityUserId",
                table: "ManagementInsurerUsers",
                column: "IdentityUserId",
                unique: true);

            // The index is not unique, so one tenant and provider pair can have many users.
            // TenantId leads, so lookups by tenant, or by tenant and provider, can use it.
            migrationBuilder.CreateIndex(
                name: "IX_ManagementInsurerUsers_TenantId_ProviderId",
                table: "ManagementInsurerUsers",
                columns: new[] { "TenantId", "ProviderId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards every stored row, so running Down loses the data.
            migrationBuilder.DropTable(
                name: "ManagementInsurerUsers");
        }
    }
}
