using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241123222858_removePatientTitleDefaultValue")]
    public partial class removePatientTitleDefaultValue : Migration
    {
        /// <summary>
        /// Drops the default that addPatientTitle gave Title_TitleId.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<Guid>(
                name: "Title_TitleId",
                table: "UserManagementPatientEntity",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true,
                oldDefaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }
    }
}
