/*
 * An Entity Framework Core migration that adds price-approval columns to the coverage plan tables
 * and removes them on rollback. Up adds a non-nullable flag and two nullable template columns to
 * MasterdataCoveragePlans, plus a flag to MasterdataCoveragePlanDocuments, and Down drops exactly
 * those four columns.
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
    [Migration("20260927131241_AddCoveragePlanPriceApprovalTemplate")]
    public partial class AddCoveragePlanPriceApprovalTemplate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default lets a non-nullable column be added to a table that already has
            // rows, since each existing plan gets false.
            migrationBuilder.AddColumn<bool>(
                name: "EnforcePriceApproval",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The template columns are nullable, so existing plans are left with no template after
            // the upgrade.
            migrationBuilder.AddColumn<Guid>(
                name: "PriceApprovalTemplate_FileId",
                table: "MasterdataCoveragePlans",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PriceApprovalTemplate_FileName",
                table: "MasterdataCoveragePlans",
                type: "text",
                nullable: true);

            // Existing document rows receive false here, the same way plans do for
            // EnforcePriceApproval.
            migrationBuilder.AddColumn<bool>(
                name: "IsPriceApproval",
                table: "MasterdataCoveragePlanDocuments",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards whatever values it holds, so rolling back loses any
            // stored price-approval settings and template references.
            migrationBuilder.DropColumn(
                name: "EnforcePriceApproval",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "PriceApprovalTemplate_FileId",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "PriceApprovalTemplate_FileName",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "IsPriceApproval",
                table: "MasterdataCoveragePlanDocuments");
        }
    }
}
