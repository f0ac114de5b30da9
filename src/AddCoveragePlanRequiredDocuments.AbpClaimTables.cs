/*
 * Extends the PostgreSQL schema with a nullable RequiredDocuments text column on
 * AbpClaimCoveragePlans and a new standalone AbpClaimCoverageFeeSchedules table; Down removes
 * both, returning the schema to its prior shape.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations;

/// <inheritdoc />
public partial class AddCoveragePlanRequiredDocuments : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing plan rows receive null and need no default value.
        migrationBuilder.AddColumn<string>(
            name: "RequiredDocuments",
            table: "AbpClaimCoveragePlans",
            type: "character varying(1024)",
            maxLength: 1024,
            nullable: true);

        // BenefitLimit as numeric(32,6) holds 26 integer digits plus 6 decimals; a null TenantId
        // leaves a row unassigned to any tenant.
        migrationBuilder.CreateTable(
            name: "AbpClaimCoverageFeeSchedules",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false, comment: "Primary key"),
                Name = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: false, comment: "Total class</br>名称不允许修改"),
                BenefitLimit = table.Column<decimal>(type: "numeric(32,6)", precision: 32, scale: 6, nullable: false, comment: "限额"),
                TenantId = table.Column<Guid>(type: "uuid", nullable: true, comment: "Tenant Id")
            },
            constraints: table =>
            {
                // Only the key is declared, so no foreign key ties schedules to coverage plans.
                table.PrimaryKey("PK_AbpClaimCoverageFeeSchedules", x => x.Id);
            },
            comment: "Total class</br>名称不允许修改");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Any stored document values are lost when this column is dropped.
        migrationBuilder.DropColumn(
            name: "RequiredDocuments",
            table: "AbpClaimCoveragePlans");

        // The column and table are independent, so the order of these two drops does not matter.
        migrationBuilder.DropTable(
            name: "AbpClaimCoverageFeeSchedules");
    }
}
