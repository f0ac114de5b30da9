/*
 * Extends the AppAvailableSlots table with three nullable columns and an index on ModalityId, and
 * removes them again. Up adds the columns before the index that needs them, and Down undoes those
 * steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <summary>
    /// Adds ModalityId, ResourceName and ModalityCode columns to AppAvailableSlots.
    /// </summary>
    [DbContext(typeof(global::Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Migration("20260722233830_AddModalityScheduling")]
    public partial class AddModalityScheduling : Migration
    {
        /// <summary>
        /// All three columns are nullable, so rows already in the table stay valid without a
        /// default value. The index is created last because it refers to ModalityId, which must
        /// exist first.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Add ModalityId column
            migrationBuilder.AddColumn<Guid?>(
                name: "ModalityId",
                table: "AppAvailableSlots",
                type: "uuid",
                nullable: true);

            // Add ResourceName column
            migrationBuilder.AddColumn<string>(
                name: "ResourceName",
                table: "AppAvailableSlots",
                type: "character varying(200)",
                maxLength: 200,
                nullable: true);

            // Add ModalityCode column
            migrationBuilder.AddColumn<string>(
                name: "ModalityCode",
                table: "AppAvailableSlots",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            // Create index on ModalityId
            migrationBuilder.CreateIndex(
                name: "IX_AppAvailableSlots_ModalityId",
                table: "AppAvailableSlots",
                column: "ModalityId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The index is removed first, while ModalityId, the column it is built on, still
            // exists.
            migrationBuilder.DropIndex(
                name: "IX_AppAvailableSlots_ModalityId",
                table: "AppAvailableSlots");

            // Dropping these columns discards any modality data stored in existing slots, so a
            // later Up starts them empty.
            migrationBuilder.DropColumn(
                name: "ModalityId",
                table: "AppAvailableSlots");

            migrationBuilder.DropColumn(
                name: "ResourceName",
                table: "AppAvailableSlots");

            migrationBuilder.DropColumn(
                name: "ModalityCode",
                table: "AppAvailableSlots");
        }
    }
}
