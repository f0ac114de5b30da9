/*
 * Defines an Entity Framework Core migration, bound to ManagementDbContext, that builds a
 * PostgreSQL schema for patients, referring physicians and performing physicians, plus a user
 * storage table that holds only an id and a sequence. Up creates the three principal tables first.
 * It then gives each of them a contact info table and a search cluster table whose foreign key
 * points back at it with cascading delete. Down undoes Up in the opposite order, so every foreign
 * key is removed along with its table before the table it references is dropped.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240628122920_addUserManagement")]
    public partial class addUserManagement : Migration
    {
        /// <summary>
        /// Creates what Down drops, in the reverse order: the code sequence, the patient, physician
        /// and user storage tables, then the contact info and search cluster tables with foreign keys
        /// to the tables they are named after. The patient and physician tables hold the columns that
        /// later migrations index, drop or rename before any migration adds them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created with default options, so PostgreSQL makes a bigint sequence that hands out
            // 1, 2, 3 and so on. Down drops it only after every table is gone.
            migrationBuilder.CreateSequence(
                name: "CodeSequence");

            // The three principal tables must exist before the contact info and search cluster
            // tables, because a foreign key can only be added once its target table and primary
            // key are in place.
            migrationBuilder.CreateTable(
                name: "UserManagementReferringPhysicianEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    HashedId = table.Column<string>(type: "char(64)", maxLength: 64, nullable: true),
                    PlatformUniqueId = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The uuid key has no database default here, so every insert must supply its
                    // own Id value.
                    table.PrimaryKey("PK_UserManagementReferringPhysicianEntity", x => x.Id);
                });

            // HashedId is char(64), which is fixed width: PostgreSQL blank-pads a shorter value up
            // to 64 characters, and it rejects a longer value. The column may be null.
            // PlatformUniqueId must be present, but this migration puts no unique index on it, so
            // two rows may share a value.
            migrationBuilder.CreateTable(
                name: "UserManagementPerformingPhysicianEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    HashedId = table.Column<string>(type: "char(64)", maxLength: 64, nullable: true),
                    PlatformUniqueId = table.Column<string>(type: "text", nullable: false),
                    CommissionTypeId = table.Column<int>(type: "integer", nullable: false),
                    CommissionValue = table.Column<double>(type: "double precision", nullable: false)
                },
                constraints: table =>
                {
                    // Both commission columns are non-null, so an insert without them fails. The
                    // value is a binary double, so a decimal such as 0.1 is stored only
                    // approximately.
                    table.PrimaryKey("PK_UserManagementPerformingPhysicianEntity", x => x.Id);
                });

            // The patient table has the same id, hash and platform id columns as the physician
            // tables, plus one extra column.
            migrationBuilder.CreateTable(
                name: "UserManagementPatientEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    HashedId = table.Column<string>(type: "char(64)", maxLength: 64, nullable: true),
                    PlatformUniqueId = table.Column<string>(type: "text", nullable: false),
                    Nationality = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Nationality is a nullable uuid with no foreign key, so the database accepts
                    // any Guid or null and does not check it against another table.
                    table.PrimaryKey("PK_UserManagementPatientEntity", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementUserStorageEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // No other table references this one, so rows can be deleted without touching
                    // anything else, and Down can drop it at any point after the sequence is
                    // created.
                    table.PrimaryKey("PK_UserManagementUserStorageEntity", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementReferringPhysicianSearchClusterEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ReferringPhysicianId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Each search cluster row has its own Guid key. One referring physician may
                    // own any number of these rows, since the foreign key column is not unique.
                    table.PrimaryKey("PK_UserManagementReferringPhysicianSearchClusterEntity", x => x.Id);
                    // The name is cut to 63 characters, PostgreSQL's identifier limit, with a
                    // trailing tilde. Any later code that drops or renames this constraint must
                    // use this exact shortened string.
                    table.ForeignKey(
                        name: "FK_UserManagementReferringPhysicianSearchClusterEntity_UserMan~",
                        column: x => x.ReferringPhysicianId,
                        principalTable: "UserManagementReferringPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementReferringPhysicianContactInfoEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ReferringPhysicianId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserManagementReferringPhysicianContactInfoEntity", x => x.Id);
                    // With cascade, deleting a referring physician row also deletes its contact
                    // info rows and its search cluster rows. For example, a physician with two
                    // contact info rows and one cluster row takes three extra rows with it.
                    table.ForeignKey(
                        name: "FK_UserManagementReferringPhysicianContactInfoEntity_UserManag~",
                        column: x => x.ReferringPhysicianId,
                        principalTable: "UserManagementReferringPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementPerformingPhysicianSearchClusterEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserManagementPerformingPhysicianSearchClusterEntity", x => x.Id);
                    // This foreign key points at the performing physician table, so deleting one
                    // performing physician also removes its search cluster rows.
                    table.ForeignKey(
                        name: "FK_UserManagementPerformingPhysicianSearchClusterEntity_UserMa~",
                        column: x => x.PerformingPhysicianId,
                        principalTable: "UserManagementPerformingPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementPerformingPhysicianContactInfoEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserManagementPerformingPhysicianContactInfoEntity", x => x.Id);
                    // Contact info for performing physicians is kept apart from the referring
                    // physician table, and its cascade follows only a performing physician's
                    // deletion.
                    table.ForeignKey(
                        name: "FK_UserManagementPerformingPhysicianContactInfoEntity_UserMana~",
                        column: x => x.PerformingPhysicianId,
                        principalTable: "UserManagementPerformingPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementPatientSearchClusterEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PatientId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserManagementPatientSearchClusterEntity", x => x.Id);
                    // PatientId is non-null, so every cluster row must belong to an existing
                    // patient. Inserting a row whose PatientId matches no patient is rejected.
                    table.ForeignKey(
                        name: "FK_UserManagementPatientSearchClusterEntity_UserManagementPati~",
                        column: x => x.PatientId,
                        principalTable: "UserManagementPatientEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UserManagementPatientContactInfoEntity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PatientId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserManagementPatientContactInfoEntity", x => x.Id);
                    // This is the last table created, so Down drops it first.
                    table.ForeignKey(
                        name: "FK_UserManagementPatientContactInfoEntity_UserManagementPatien~",
                        column: x => x.PatientId,
                        principalTable: "UserManagementPatientEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// The dependent tables go first because PostgreSQL refuses to drop a table that another
        /// table's foreign key still references. Dropping a contact info or search cluster table
        /// also removes its foreign key, which frees the principal table to be dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "UserManagementPatientContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPatientSearchClusterEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianSearchClusterEntity");

            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianSearchClusterEntity");

            // No foreign key points at the user storage table, so its position among these drops
            // does not matter.
            migrationBuilder.DropTable(
                name: "UserManagementUserStorageEntity");

            // The patient table can go now, because both patient dependents were dropped above.
            migrationBuilder.DropTable(
                name: "UserManagementPatientEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianEntity");

            // The referring physician table is dropped last among the tables, after both of its
            // dependents are gone.
            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianEntity");

            // The sequence is dropped after all tables, which reverses Up, where it is the first
            // thing created.
            migrationBuilder.DropSequence(
                name: "CodeSequence");
        }
    }
}
