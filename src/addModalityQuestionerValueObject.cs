/*
 * Adds four non-nullable columns to the MasterdataModalities table through an EF Core migration,
 * and removes them again on rollback. Up runs when the migration is applied and Down when it is
 * reverted. Down drops exactly the columns that Up adds, so a renamed or added column must be
 * changed in both methods.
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
    [Migration("20250314115741_addModalityQuestionerValueObject")]
    public partial class addModalityQuestionerValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is not nullable, rows already in the table take the given default
            // when the column is added.
            migrationBuilder.AddColumn<Guid>(
                name: "modalityQuestionerValueObject_FileId",
                table: "MasterdataModalities",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // The text columns follow the same pattern: they are non-nullable and have a default,
            // so existing rows get a value.
            migrationBuilder.AddColumn<string>(
                name: "modalityQuestionerValueObject_FileName",
                table: "MasterdataModalities",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "modalityQuestionerValueObject_FilePath",
                table: "MasterdataModalities",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<Guid>(
                name: "modalityQuestionerValueObject_ModalityId",
                table: "MasterdataModalities",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any data they hold, so reverting this migration
            // loses that data.
            migrationBuilder.DropColumn(
                name: "modalityQuestionerValueObject_FileId",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "modalityQuestionerValueObject_FileName",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "modalityQuestionerValueObject_FilePath",
                table: "MasterdataModalities");

            migrationBuilder.DropColumn(
                name: "modalityQuestionerValueObject_ModalityId",
                table: "MasterdataModalities");
        }
    }
}
