/*
 * Entity Framework Core migration for PostgreSQL that stores, per performing physician, the
 * modality groups they are restricted from, each with a required reason text. Up creates the
 * table, ties each row to its physician with a cascading foreign key, and adds a unique index on
 * the physician and group pair. Down drops the table.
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
    [Migration("20260802003334_AddPerformingPhysicianRestrictedModalityGroups")]
    public partial class AddPerformingPhysicianRestrictedModalityGroups : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column that PostgreSQL fills unless a value is supplied.
            // ExceptionReason rejects null but accepts an empty string. Only PerformingPhysicianId
            // is given a foreign key here.
            migrationBuilder.CreateTable(
                name: "UserManagementPerformingPhysicianRestrictedModalityGroups",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    PerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false),
                    ModalityGroupId = table.Column<Guid>(type: "uuid", nullable: false),
                    ExceptionReason = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the surrogate Id, so the unique index below is what keeps each
                    // physician and group pair distinct.
                    table.PrimaryKey("PK_UserManagementPerformingPhysicianRestrictedModalityGroups", x => x.Id);
                    // With Cascade, deleting a physician row also deletes all of that physician's
                    // restriction rows.
                    table.ForeignKey(
                        name: "FK_UserManagementPerformingPhysicianRestrictedModalityGroups_U~",
                        column: x => x.PerformingPhysicianId,
                        principalTable: "UserManagementPerformingPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A second row for the same physician and group is rejected. Physician-only lookups
            // can use this index because PerformingPhysicianId is its leading column.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianRestrictedModalityGroups_P~",
                table: "UserManagementPerformingPhysicianRestrictedModalityGroups",
                columns: new[] { "PerformingPhysicianId", "ModalityGroupId" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, and discards every stored
            // restriction.
            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianRestrictedModalityGroups");
        }
    }
}
