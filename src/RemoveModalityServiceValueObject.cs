/*
 * Moves the six price columns of modality_services into a new modality_service_price_history
 * table, then drops those columns. Up runs in a fixed order: it creates the table and its index,
 * copies each service's current prices into one history row, and only then drops the old columns,
 * so no price is lost. Down reverses this. It re-adds the columns, copies one history row per
 * service back, and drops the table, so any further history rows per service are discarded.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240823135330_RemoveModalityServiceValueObject")]
    public partial class RemoveModalityServiceValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table must exist before the INSERT below fills it. Its id is an identity column,
            // so inserted rows get ids without naming that column.
            migrationBuilder.CreateTable(
                name: "modality_service_price_history",
                columns: table => new
                {
                    id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    modality_service_id = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: false),
                    changed = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    fee = table.Column<decimal>(type: "numeric", nullable: false),
                    op_fee = table.Column<decimal>(type: "numeric", nullable: false),
                    sum = table.Column<decimal>(type: "numeric", nullable: false),
                    droit = table.Column<decimal>(type: "numeric", nullable: false),
                    b_cond = table.Column<decimal>(type: "numeric", nullable: false),
                    bank_card_code = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    // Identity ids grow as rows are inserted, and Down relies on this to pick the
                    // newest row per service.
                    table.PrimaryKey("pk_modality_service_price_history", x => x.id);
                    // Deleting a service also deletes all its price history rows through this
                    // cascade.
                    table.ForeignKey(
                        name: "fk_modality_service_price_history_modality_services_modality",
                        column: x => x.modality_service_id,
                        principalTable: "modality_services",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This unique index allows at most one price row per service for any one changed
            // value. The seed INSERT adds exactly one row per service, so it cannot clash with
            // itself.
            migrationBuilder.CreateIndex(
                name: "ix_modality_service_price_history_modality_service_id_changed",
                table: "modality_service_price_history",
                columns: new[] { "modality_service_id", "changed" },
                unique: true);

            // Copies every existing service's prices into one history row, giving all of them the
            // same fixed changed value. The literal has no time zone, so PostgreSQL converts it
            // with the session time zone when storing it in the timestamptz column. With no
            // services, nothing is inserted.
            migrationBuilder.Sql(
                sql:
                    "INSERT INTO public.modality_service_price_history (modality_service_id, changed, fee, op_fee, sum, droit, b_cond, bank_card_code) " +
                    "SELECT id, timestamp '2024-01-01 00:00', p_fee, p_op_fee, p_sum, p_droit, p_b_cond, p_bank_card_code " +
                    "FROM public.modality_services");

            // The six column drops come only after the copy above, because dropping first would
            // destroy the prices. Their order among themselves does not matter.
            migrationBuilder.DropColumn(
                name: "p_b_cond",
                table: "modality_services");

            migrationBuilder.DropColumn(
                name: "p_bank_card_code",
                table: "modality_services");

            migrationBuilder.DropColumn(
                name: "p_droit",
                table: "modality_services");

            migrationBuilder.DropColumn(
                name: "p_fee",
                table: "modality_services");

            migrationBuilder.DropColumn(
                name: "p_op_fee",
                table: "modality_services");

            migrationBuilder.DropColumn(
                name: "p_sum",
                table: "modality_services");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The zero defaults only fill existing rows so the NOT NULL columns can be added. The
            // UPDATE below then overwrites them for each service with a price history row.
            migrationBuilder.AddColumn<decimal>(
                name: "p_b_cond",
                table: "modality_services",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            // This is smallint to match bank_card_code in the history table, so the UPDATE below
            // copies values back without conversion.
            migrationBuilder.AddColumn<short>(
                name: "p_bank_card_code",
                table: "modality_services",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<decimal>(
                name: "p_droit",
                table: "modality_services",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            migrationBuilder.AddColumn<decimal>(
                name: "p_fee",
                table: "modality_services",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            migrationBuilder.AddColumn<decimal>(
                name: "p_op_fee",
                table: "modality_services",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            // This is the last of the six columns that the UPDATE below writes. All six must exist
            // before that statement runs.
            migrationBuilder.AddColumn<decimal>(
                name: "p_sum",
                table: "modality_services",
                type: "numeric",
                nullable: false,
                defaultValue: 0.0m);

            // Restores each service's prices from its history row with the highest id, which is
            // the most recently inserted row, not necessarily the latest changed date. This must
            // run before the history table is dropped. A service with no history row keeps the
            // zero defaults.
            migrationBuilder.Sql(
                sql:
                "UPDATE public.modality_services SET (p_fee, p_op_fee, p_sum, p_droit, p_b_cond, p_bank_card_code) = (SELECT fee, op_fee, sum, droit, b_cond, bank_card_code FROM modality_service_price_history WHERE id = (SELECT MAX(id) FROM modality_service_price_history h WHERE h.modality_service_id = modality_services.id)) WHERE EXISTS (SELECT 1 FROM modality_service_price_history h WHERE h.modality_service_id = modality_services.id);");

            // Dropping the table last removes every history row except the one each service got
            // back. So Up followed by Down leaves each service with a single set of prices.
            migrationBuilder.DropTable(
                name: "modality_service_price_history");
        }
    }
}
