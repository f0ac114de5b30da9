/*
 * Converts the MasterdataExtraInputDDLOptions table from rows keyed by the pair
 * ProviderExtraInputId and Id into rows keyed by Id alone, as an entity with creation and
 * modification audit columns. Up drops the composite key, widens Id to bigint, adds the audit
 * columns, then sets the single-column key and an index. Down undoes those steps in reverse order
 * and restores the composite key.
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
    [Migration("20250109011606_convertExtraInputDDLOptionsToEntity")]
    public partial class convertExtraInputDDLOptionsToEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old key must be dropped first, because a key with the same name is added later
            // in this method.
            migrationBuilder.DropPrimaryKey(
                name: "PK_MasterdataExtraInputDDLOptions",
                table: "MasterdataExtraInputDDLOptions");

            // Id keeps its identity-by-default generation while it is widened from integer to
            // bigint, so existing values carry over unchanged.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "MasterdataExtraInputDDLOptions",
                type: "bigint",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            // The column is non-nullable, so existing rows are filled with DateTime's minimum
            // value, 0001-01-01 00:00, as a placeholder.
            migrationBuilder.AddColumn<DateTime>(
                name: "CreationTime",
                table: "MasterdataExtraInputDDLOptions",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            // Nullable, so existing rows keep null because they have no recorded creator.
            migrationBuilder.AddColumn<Guid>(
                name: "CreatorId",
                table: "MasterdataExtraInputDDLOptions",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "LastModificationTime",
                table: "MasterdataExtraInputDDLOptions",
                type: "timestamp without time zone",
                nullable: true);

            // Id alone now identifies a row, so Id values must already be unique across all
            // ProviderExtraInputId values or this step fails.
            migrationBuilder.AddPrimaryKey(
                name: "PK_MasterdataExtraInputDDLOptions",
                table: "MasterdataExtraInputDDLOptions",
                column: "Id");

            // The new key no longer starts with ProviderExtraInputId, so that column gets its own
            // index for lookups by parent.
            migrationBuilder.CreateIndex(
                name: "IX_MasterdataExtraInputDDLOptions_ProviderExtraInputId",
                table: "MasterdataExtraInputDDLOptions",
                column: "ProviderExtraInputId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropPrimaryKey(
                name: "PK_MasterdataExtraInputDDLOptions",
                table: "MasterdataExtraInputDDLOptions");

            migrationBuilder.DropIndex(
                name: "IX_MasterdataExtraInputDDLOptions_ProviderExtraInputId",
                table: "MasterdataExtraInputDDLOptions");

            migrationBuilder.DropColumn(
                name: "CreationTime",
                table: "MasterdataExtraInputDDLOptions");

            migrationBuilder.DropColumn(
                name: "CreatorId",
                table: "MasterdataExtraInputDDLOptions");

            migrationBuilder.DropColumn(
                name: "LastModificationTime",
                table: "MasterdataExtraInputDDLOptions");

            // Narrowing back to integer fails if any Id is above 2,147,483,647.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "MasterdataExtraInputDDLOptions",
                type: "integer",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "bigint")
                .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            // The restored key requires each pair of ProviderExtraInputId and Id to be unique.
            migrationBuilder.AddPrimaryKey(
                name: "PK_MasterdataExtraInputDDLOptions",
                table: "MasterdataExtraInputDDLOptions",
                columns: new[] { "ProviderExtraInputId", "Id" });
        }
    }
}
