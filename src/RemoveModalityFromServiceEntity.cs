/*
 * Schema migration for the management database context: applying it drops the three modality
 * columns from the MasterdataServices table, and reverting it adds them back as nullable columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241223201120_RemoveModalityFromServiceEntity")]
    public partial class RemoveModalityFromServiceEntity : Migration
    {
        /// <summary>
        /// Each drop discards that column's stored values, so Down can recreate the columns but not
        /// their data.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Modality_Code",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Modality_Id",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Modality_Name",
                table: "MasterdataServices");
        }

        /// <summary>
        /// The columns return nullable because existing rows have no value to fill them with after
        /// the drop.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "Modality_Code",
                table: "MasterdataServices",
                type: "text",
                nullable: true);

            // Because the Guid column is nullable, existing rows get null here rather than an
            // all-zero Guid.
            migrationBuilder.AddColumn<Guid>(
                name: "Modality_Id",
                table: "MasterdataServices",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Modality_Name",
                table: "MasterdataServices",
                type: "text",
                nullable: true);
        }
    }
}
