/*
 * An Entity Framework Core migration that adds a nullable uuid TenantId column to the
 * BranchAuthorityManagementAuthorityBranches table and drops it again on rollback.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241124215210_BranchAuthority_AddTenantIdToAuthorityBranch")]
    public partial class BranchAuthority_AddTenantIdToAuthorityBranch : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable and has no default, so rows that already exist keep null for
            // TenantId after the upgrade.
            migrationBuilder.AddColumn<Guid>(
                name: "TenantId",
                table: "BranchAuthorityManagementAuthorityBranches",
                type: "uuid",
                nullable: true);
        }
        
        /// <summary>
        /// Dropping the column discards any TenantId values already stored in it, so a rollback
        /// does not keep them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) =>
            migrationBuilder.DropColumn(
                name: "TenantId",
                table: "BranchAuthorityManagementAuthorityBranches");
    }
}
