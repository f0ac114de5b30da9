/*
 * Extends the management database schema and can undo that extension. Up adds fifteen columns
 * across four existing tables and creates three tables, each tied to an existing parent by a
 * cascading foreign key. Down drops the three tables and then the fifteen columns. The attributes
 * bind the migration to ManagementDbContext and give it the identifier EF Core uses to order it
 * among migrations and record it as applied. Up and Down must stay mirror images, so any step
 * added to one needs its inverse in the other.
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
    [Migration("20240810210847_ProviderNewProperties")]
    public partial class ProviderNewProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A NOT NULL column added to a populated table needs a default to fill existing rows,
            // so every stored transaction gets AvailableBalance 0.0 here and SoftwareIntegrated
            // false below.
            migrationBuilder.AddColumn<double>(
                name: "AvailableBalance",
                table: "MasterdataAccountTransactions",
                type: "double precision",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<bool>(
                name: "SoftwareIntegrated",
                table: "MasterdataAccountTransactions",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The four rank and rule integers start at 0 for existing claim collection rows, so
            // readers cannot tell an old row from one whose value was deliberately set to 0.
            migrationBuilder.AddColumn<int>(
                name: "CurrentRank",
                table: "MasterdataClaimCollections",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "CurrentRule",
                table: "MasterdataClaimCollections",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "PreviousRank",
                table: "MasterdataClaimCollections",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "PreviousRule",
                table: "MasterdataClaimCollections",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Nullable text columns take no default, so existing customers get NULL here and in
            // KeyAccountType and Origin, while IsKeyAccount is filled with false.
            migrationBuilder.AddColumn<string>(
                name: "Industry",
                table: "MasterdataCustomers",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsKeyAccount",
                table: "MasterdataCustomers",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "KeyAccountType",
                table: "MasterdataCustomers",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Origin",
                table: "MasterdataCustomers",
                type: "text",
                nullable: true);

            // Existing provider products get false for the three flags starting here and NULL for
            // the two account strings added after them.
            migrationBuilder.AddColumn<bool>(
                name: "AllowBulkJournalCreation",
                table: "MasterdataProviderProducts",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CustomMinimumQuantity",
                table: "MasterdataProviderProducts",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CustomPrice",
                table: "MasterdataProviderProducts",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "ExpenseAccount",
                table: "MasterdataProviderProducts",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "RevenueAccount",
                table: "MasterdataProviderProducts",
                type: "text",
                nullable: true);

            // The composite key lets one provider link to many ResponsibleSalesId values while
            // each pair appears at most once, and the cascade deletes a provider's links with the
            // provider.
            migrationBuilder.CreateTable(
                name: "MasterdataProviderResponsibleSales",
                columns: table => new
                {
                    ProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    ResponsibleSalesId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataProviderResponsibleSales", x => new { x.ProviderId, x.ResponsibleSalesId });
                    // The trailing ~ is part of the constraint name as written; keep the string
                    // unchanged so it matches the name stored in the database.
                    table.ForeignKey(
                        name: "FK_MasterdataProviderResponsibleSales_MasterdataProviders_Prov~",
                        column: x => x.ProviderId,
                        principalTable: "MasterdataProviders",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Keying on ProviderId alone allows at most one sales target row per provider, and the
            // cascade removes that row when its provider is deleted.
            migrationBuilder.CreateTable(
                name: "MasterdataSalesTargets",
                columns: table => new
                {
                    ProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    ActualSalesTarget = table.Column<double>(type: "double precision", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataSalesTargets", x => x.ProviderId);
                    table.ForeignKey(
                        name: "FK_MasterdataSalesTargets_MasterdataProviders_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "MasterdataProviders",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ImageUrl, AppointmentCount and RevenueEstimated are NOT NULL without defaults, which
            // works only because the table starts empty; every later insert must supply all three.
            migrationBuilder.CreateTable(
                name: "MasterdataBranchPortalData",
                columns: table => new
                {
                    ProviderBranchPortalDataId = table.Column<Guid>(type: "uuid", nullable: false),
                    ImageUrl = table.Column<string>(type: "text", nullable: false),
                    AppointmentCount = table.Column<int>(type: "integer", nullable: false),
                    RevenueEstimated = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key doubles as the foreign key, so each row shares its Id with
                    // exactly one MasterdataProviderBranchPortalData row and is deleted with it;
                    // that parent table must already exist when this runs.
                    table.PrimaryKey("PK_MasterdataBranchPortalData", x => x.ProviderBranchPortalDataId);
                    table.ForeignKey(
                        name: "FK_MasterdataBranchPortalData_MasterdataProviderBranchPortalDa~",
                        column: x => x.ProviderBranchPortalDataId,
                        principalTable: "MasterdataProviderBranchPortalData",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The unique index covers the same two columns in the same order as the primary key,
            // so a repeated provider and sales pair is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_MasterdataProviderResponsibleSales_ProviderId_ResponsibleSa~",
                table: "MasterdataProviderResponsibleSales",
                columns: new[] { "ProviderId", "ResponsibleSalesId" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped before columns, reversing Up. Each new table references only
            // pre-existing parents, so their order among themselves does not matter. Dropping a
            // table also removes its keys, index and rows.
            migrationBuilder.DropTable(
                name: "MasterdataBranchPortalData");

            migrationBuilder.DropTable(
                name: "MasterdataProviderResponsibleSales");

            migrationBuilder.DropTable(
                name: "MasterdataSalesTargets");

            // Dropping a column discards its stored values, so running Up again restores the
            // column only with its default or NULL.
            migrationBuilder.DropColumn(
                name: "AvailableBalance",
                table: "MasterdataAccountTransactions");

            migrationBuilder.DropColumn(
                name: "SoftwareIntegrated",
                table: "MasterdataAccountTransactions");

            migrationBuilder.DropColumn(
                name: "CurrentRank",
                table: "MasterdataClaimCollections");

            migrationBuilder.DropColumn(
                name: "CurrentRule",
                table: "MasterdataClaimCollections");

            migrationBuilder.DropColumn(
                name: "PreviousRank",
                table: "MasterdataClaimCollections");

            migrationBuilder.DropColumn(
                name: "PreviousRule",
                table: "MasterdataClaimCollections");

            migrationBuilder.DropColumn(
                name: "Industry",
                table: "MasterdataCustomers");

            migrationBuilder.DropColumn(
                name: "IsKeyAccount",
                table: "MasterdataCustomers");

            migrationBuilder.DropColumn(
                name: "KeyAccountType",
                table: "MasterdataCustomers");

            migrationBuilder.DropColumn(
                name: "Origin",
                table: "MasterdataCustomers");

            // These five drops undo the provider product columns. Any of these columns read by the
            // model must be removed from it as well, or queries after a rollback will reference
            // columns that no longer exist.
            migrationBuilder.DropColumn(
                name: "AllowBulkJournalCreation",
                table: "MasterdataProviderProducts");

            migrationBuilder.DropColumn(
                name: "CustomMinimumQuantity",
                table: "MasterdataProviderProducts");

            migrationBuilder.DropColumn(
                name: "CustomPrice",
                table: "MasterdataProviderProducts");

            migrationBuilder.DropColumn(
                name: "ExpenseAccount",
                table: "MasterdataProviderProducts");

            migrationBuilder.DropColumn(
                name: "RevenueAccount",
                table: "MasterdataProviderProducts");
        }
    }
}
