/*
 * Reshapes the MasterdataServices table for the ManagementDbContext model, replacing the three
 * room columns with a ShowOnWorklist flag. Up applies the change and Down reverses it.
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
    [Migration("20240824200228_RemoveRoomAndAddShowOnWorklistToService")]
    public partial class RemoveRoomAndAddShowOnWorklistToService : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the room columns discards whatever values they held; nothing here copies
            // them elsewhere first.
            migrationBuilder.DropColumn(
                name: "Room_Code",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Room_Id",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Room_Name",
                table: "MasterdataServices");

            // Non-nullable with a default of false, so every existing row gets false when the
            // column is added.
            migrationBuilder.AddColumn<bool>(
                name: "ShowOnWorklist",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the flag first, undoing Up's last step.
            migrationBuilder.DropColumn(
                name: "ShowOnWorklist",
                table: "MasterdataServices");

            // The room columns come back nullable and empty, because the values Up dropped are not
            // restored.
            migrationBuilder.AddColumn<string>(
                name: "Room_Code",
                table: "MasterdataServices",
                type: "text",
                nullable: true);

            // Room_Id is recreated as a nullable uuid, matching Guid.
            migrationBuilder.AddColumn<Guid>(
                name: "Room_Id",
                table: "MasterdataServices",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Room_Name",
                table: "MasterdataServices",
                type: "text",
                nullable: true);
        }
    }
}
