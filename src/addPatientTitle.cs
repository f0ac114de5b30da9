/*
 * Splits the patient table's single Title column into a text name column and a nullable uuid id
 * column, and Down undoes both steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241123222631_addPatientTitle")]
    public partial class addPatientTitle : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming rather than dropping keeps each row's existing title text under the new
            // column name.
            migrationBuilder.RenameColumn(
                name: "Title",
                table: "UserManagementPatientEntity",
                newName: "Title_TitleName");

            // Nullable, so existing rows get null rather than needing a default id.
            migrationBuilder.AddColumn<Guid>(
                name: "Title_TitleId",
                table: "UserManagementPatientEntity",
                type: "uuid",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards any stored title ids; only the name text survives, back as Title.
            migrationBuilder.DropColumn(
                name: "Title_TitleId",
                table: "UserManagementPatientEntity");

            migrationBuilder.RenameColumn(
                name: "Title_TitleName",
                table: "UserManagementPatientEntity",
                newName: "Title");
        }
    }
}
