/*
 * Extends the MasterdataBranches table of the PostgreSQL database behind ManagementDbContext with
 * six nullable columns that hold a branch's default coverage: an id, code and name for a provider,
 * and the same three for a coverage plan. Up adds the columns and Down drops the same six, so
 * applying and then reverting leaves the table as it was, minus any values written in between.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260901155725_AddBranchDefaultCoverage")]
    public partial class AddBranchDefaultCoverage : Migration
    {
        /// <summary>
        /// Every added column is nullable, so rows already in the table receive NULL and the
        /// migration needs no default values or backfill.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "DefaultCoverage_CoveragePlanCode",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);

            // Ids use the PostgreSQL uuid type, which maps to Guid, while codes and names use
            // unbounded text.
            migrationBuilder.AddColumn<Guid>(
                name: "DefaultCoverage_CoveragePlanId",
                table: "MasterdataBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "DefaultCoverage_CoveragePlanName",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "DefaultCoverage_ProviderCode",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "DefaultCoverage_ProviderId",
                table: "MasterdataBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "DefaultCoverage_ProviderName",
                table: "MasterdataBranches",
                type: "text",
                nullable: true);
        }

        /// <summary>
        /// Dropping a column discards its stored data, so running Up again after a rollback brings
        /// the provider and plan columns back empty, with NULL in every row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "DefaultCoverage_CoveragePlanCode",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultCoverage_CoveragePlanId",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultCoverage_CoveragePlanName",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultCoverage_ProviderCode",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultCoverage_ProviderId",
                table: "MasterdataBranches");

            migrationBuilder.DropColumn(
                name: "DefaultCoverage_ProviderName",
                table: "MasterdataBranches");
        }
    }
}
