/*
 * Entity Framework Core migration: Up creates three tables, each with a single non-nullable Guid
 * Id stored as uuid and used as its primary key, and Down removes them. No foreign keys join the
 * tables, so neither method depends on another table existing.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class BranchAuthorityManagement : Migration
    {
        /// <summary>
        /// Creates the three tables that Down drops, in the reverse order.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is this table's only column, so each row holds nothing but its key.
            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementUserBranchAuthorities",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BranchAuthorityManagementUserBranchAuthorities", x => x.Id);
                });

            // No constraint links this table to the first, so creation order has no effect on
            // success.
            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BranchAuthorityManagementUserAuthorityBranchConfigurations", x => x.Id);
                });

            // Same shape as the two tables above: one uuid key column and nothing else.
            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementAuthorityBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BranchAuthorityManagementAuthorityBranches", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its primary key and every stored row, so rolling back
            // loses all Ids.
            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementAuthorityBranches");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserBranchAuthorities");
        }
    }
}
