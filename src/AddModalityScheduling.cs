/*
 * Reverses the modality scheduling schema change by dropping the performer and procedure schedule
 * tables, then the three scheduling flag columns on MasterdataModalities.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable enable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddModalityScheduling : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also discards every schedule row stored in it, so rolling back
            // loses that data.
            migrationBuilder.DropTable(
                name: "MasterdataModalityPerformerSchedules");

            migrationBuilder.DropTable(
                name: "MasterdataModalityProcedureSchedules");

            // Each column is dropped in its own call, and the flag values on existing modality
            // rows are lost.
            migrationBuilder.DropColumn(
                name: "AllowMixedScheduleReservation",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "IsPerformerScheduleActive",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "IsProcedureScheduleActive",
                table: "MasterdataModalities");
        }
    }
}
