/*
 * Replaces the single StateId uuid column on UserManagementReferringPhysicianEntity with five
 * nullable address columns, and Down restores the earlier shape. The Address_ prefix matches EF
 * Core's default column naming for properties of an owned type, so the model maps these columns to
 * an Address value on the entity.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241103005751_AddAddressValueObjectToReferringPhysician")]
    public partial class AddAddressValueObjectToReferringPhysician : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up drops StateId before adding anything and copies none of its values into the new
            // columns, so stored state references are lost and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "StateId",
                table: "UserManagementReferringPhysicianEntity");

            // Every new column is nullable, so existing rows need no default and start with null
            // in all five.
            migrationBuilder.AddColumn<string>(
                name: "Address_CityName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_CountryName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            // RegionId stays a uuid like the dropped StateId, but here it is nullable while
            // StateId was required.
            migrationBuilder.AddColumn<Guid>(
                name: "Address_RegionId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_RegionName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_StateName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns are independent of one another, so the order in which Down drops them
            // does not matter.
            migrationBuilder.DropColumn(
                name: "Address_CityName",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "Address_CountryName",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "Address_RegionId",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "Address_RegionName",
                table: "UserManagementReferringPhysicianEntity");

            migrationBuilder.DropColumn(
                name: "Address_StateName",
                table: "UserManagementReferringPhysicianEntity");

            // StateId comes back as non-nullable, which forces a default for existing rows, so
            // every row gets this same value rather than its former state.
            migrationBuilder.AddColumn<Guid>(
                name: "StateId",
                table: "UserManagementReferringPhysicianEntity",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }
    }
}
