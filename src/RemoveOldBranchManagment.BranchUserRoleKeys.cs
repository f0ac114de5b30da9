/*
 * Changes the constraints of ManagementBranchUserRoles and removes the branch tables' links to
 * AbpUsers. Up drops three foreign keys, rebuilds the composite primary key in the order UserId,
 * BranchId, RoleId, and restores only the role foreign key. Down reverses this, bringing back the
 * UserId, RoleId, BranchId order and all three foreign keys.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class RemoveOldBranchManagment : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign keys on this table are dropped before the primary key is rebuilt, and
            // the role key is added back after the new key exists.
            migrationBuilder.DropForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpRoles_RoleId",
                table: "ManagementBranchUserRoles");

            migrationBuilder.DropForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpUsers_UserId",
                table: "ManagementBranchUserRoles");

            // After Up, AdminUserId and the UserId column no longer have to match a row in
            // AbpUsers.
            migrationBuilder.DropForeignKey(
                name: "FK_ManagementBranches_AbpUsers_AdminUserId",
                table: "ManagementBranches");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ManagementBranchUserRoles",
                table: "ManagementBranchUserRoles");

            // Same three columns in a new order, so existing rows stay unique under the new key.
            migrationBuilder.AddPrimaryKey(
                name: "PK_ManagementBranchUserRoles",
                table: "ManagementBranchUserRoles",
                columns: new[] { "UserId", "BranchId", "RoleId" });

            // Recreated unchanged: deleting a role that still has assignments fails.
            migrationBuilder.AddForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpRoles_RoleId",
                table: "ManagementBranchUserRoles",
                column: "RoleId",
                principalTable: "AbpRoles",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpRoles_RoleId",
                table: "ManagementBranchUserRoles");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ManagementBranchUserRoles",
                table: "ManagementBranchUserRoles");

            migrationBuilder.AddPrimaryKey(
                name: "PK_ManagementBranchUserRoles",
                table: "ManagementBranchUserRoles",
                columns: new[] { "UserId", "RoleId", "BranchId" });

            migrationBuilder.AddForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpRoles_RoleId",
                table: "ManagementBranchUserRoles",
                column: "RoleId",
                principalTable: "AbpRoles",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // With Cascade, deleting a user also deletes that user's branch role rows.
            migrationBuilder.AddForeignKey(
                name: "FK_ManagementBranchUserRoles_AbpUsers_UserId",
                table: "ManagementBranchUserRoles",
                column: "UserId",
                principalTable: "AbpUsers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // No delete action is given, so EF Core's default applies.
            migrationBuilder.AddForeignKey(
                name: "FK_ManagementBranches_AbpUsers_AdminUserId",
                table: "ManagementBranches",
                column: "AdminUserId",
                principalTable: "AbpUsers",
                principalColumn: "Id");
        }
    }
}
