/*
 * Adds four nullable columns to the referring-physician table, holding an identifier and a name
 * for a coverage plan and for its provider, and removes them again on rollback. Up and Down touch
 * the same four columns, so a rollback returns the table to its earlier shape.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250113004021_AddCoveragePlanToReferringPhysician")]
    public partial class AddCoveragePlanToReferringPhysician : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every added column is nullable, so existing rows can take null here and no default
            // value is needed to add the column to a filled table.
            migrationBuilder.AddColumn<Guid>(
                name: "CoveragePlan_CoveragePlanId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: true);

            // Names are stored as unbounded PostgreSQL text, while the two identifiers use the
            // native uuid type.
            migrationBuilder.AddColumn<string>(
                name: "CoveragePlan_CoveragePlanName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "CoveragePlan_ProviderId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CoveragePlan_ProviderName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns deletes any coverage plan or provider values stored in them,
            // and running Up again does not bring that data back.
            migrationBuilder.DropColumn(
                name: "CoveragePlan_CoveragePlanId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "CoveragePlan_CoveragePlanName",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "CoveragePlan_ProviderId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "CoveragePlan_ProviderName",
                table: "UserManagementReferringPhysicianEntity");
        }
    }
}
