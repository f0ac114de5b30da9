/*
 * An Entity Framework Core migration for PostgreSQL through Npgsql. Up creates the
 * ManagementPlatformUsers table with a unique index on UserId, then a branch-role table whose rows
 * point back to a user row by PlatformUserId. Down drops the two tables in the reverse order so
 * the foreign key never refers to a missing table.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261026000001_PlatformUserEntity")]
    public partial class PlatformUserEntity : Migration
    {
        /// <summary>
        /// Creates the platform users table and the table of their owned branch roles, as
        /// PlatformUserEntityConfiguration maps them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The DateTime columns are stored as timestamp without time zone, so no offset is
            // kept. IsDeleted gets false when an insert leaves it out.
            migrationBuilder.CreateTable(
                name: "ManagementPlatformUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "text", nullable: false),
                    Email = table.Column<string>(type: "text", nullable: false),
                    PhoneNumber = table.Column<string>(type: "text", nullable: false),
                    Password = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: false),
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
                    // The primary key is the row's own Id, separate from UserId.
                    table.PrimaryKey("PK_ManagementPlatformUsers", x => x.Id);
                });

            // Because this index has no filter, there can be at most one row per UserId, and rows
            // with IsDeleted true still count.
            migrationBuilder.CreateIndex(
                name: "IX_ManagementPlatformUsers_UserId",
                table: "ManagementPlatformUsers",
                column: "UserId",
                unique: true);

            // This table has to be created after ManagementPlatformUsers because its foreign key
            // references that table.
            migrationBuilder.CreateTable(
                name: "ManagementPlatformUserBranchUserRoles",
                columns: table => new
                {
                    PlatformUserId = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchName = table.Column<string>(type: "text", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    RoleId = table.Column<Guid>(type: "uuid", nullable: false),
                    Active = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Id is only unique together with PlatformUserId. It is an identity-by-default
                    // column, so the database generates a value when none is given but still
                    // accepts an explicit one.
                    table.PrimaryKey("PK_ManagementPlatformUserBranchUserRoles", x => new { x.PlatformUserId, x.Id });
                    // The name is cut to 63 characters, the PostgreSQL identifier limit, so it
                    // must be used exactly as written. Deleting a user row also deletes its
                    // branch-role rows.
                    table.ForeignKey(
                        name: "FK_ManagementPlatformUserBranchUserRoles_ManagementPlatformUse~",
                        column: x => x.PlatformUserId,
                        principalTable: "ManagementPlatformUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table is dropped first, while its foreign key's target still exists.
            migrationBuilder.DropTable(
                name: "ManagementPlatformUserBranchUserRoles");

            // This drop also removes the unique UserId index along with the table.
            migrationBuilder.DropTable(
                name: "ManagementPlatformUsers");
        }
    }
}
