/*
 * Entity Framework Core migration that reshapes the UserManagementPatientEntity table. Up first
 * renames the Nationality column to Nationality_NationalityId. It then adds eleven nullable
 * columns covering address names and a region id, an identity type id, name and value, a
 * nationality name, a middle name and a title. Down undoes this in reverse: it drops the same
 * eleven columns and then renames Nationality_NationalityId back to Nationality.
 */
using System;

namespace Melteria.Management.Migrations;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
[global::Microsoft.EntityFrameworkCore.Migrations.Migration("20241110000741_addPatientProperties")]
public partial class addPatientProperties : global::Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Renaming, rather than dropping and re-adding, keeps the values already stored in
        // Nationality under the new name, and the column's type is not changed. The new name
        // matches Nationality_NationalityName, which is added further down.
        migrationBuilder.RenameColumn(
            name: "Nationality",
            table: "UserManagementPatientEntity",
            newName: "Nationality_NationalityId");

        // Every column added here is nullable, so existing patient rows simply get null and the
        // migration needs no default value to run on a table that already has data.
        migrationBuilder.AddColumn<string>(
            name: "Address_CityName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Address_CountryName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        // Only Address_RegionId and IdentityType_IdentityTypeId are Guid columns with store type
        // uuid; every other added column is a string stored as text.
        migrationBuilder.AddColumn<Guid>(
            name: "Address_RegionId",
            table: "UserManagementPatientEntity",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Address_RegionName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Address_StateName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "IdentityType_IdentityTypeId",
            table: "UserManagementPatientEntity",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "IdentityType_IdentityTypeName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "IdentityType_IdentityTypeValue",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "MiddleName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Nationality_NationalityName",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Title",
            table: "UserManagementPatientEntity",
            type: "text",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Dropping these eleven columns discards any values written to them since Up ran, so
        // rolling back loses that data.
        migrationBuilder.DropColumn(
            name: "Address_CityName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Address_CountryName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Address_RegionId",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Address_RegionName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Address_StateName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "IdentityType_IdentityTypeId",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "IdentityType_IdentityTypeName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "IdentityType_IdentityTypeValue",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "MiddleName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Nationality_NationalityName",
            table: "UserManagementPatientEntity");

        migrationBuilder.DropColumn(
            name: "Title",
            table: "UserManagementPatientEntity");

        // This runs last, reversing Up's first step, so the data kept in Nationality_NationalityId
        // comes back under its earlier name, Nationality.
        migrationBuilder.RenameColumn(
            name: "Nationality_NationalityId",
            table: "UserManagementPatientEntity",
            newName: "Nationality");
    }
}
