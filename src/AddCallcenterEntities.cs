using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddCallcenterEntities
    {
        /// <summary>
        /// Reverses Down: adds the extension number columns and creates the four call tables.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "ExtensionNumber",
                table: "MasterdataLocalUsers",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ExtensionNumber",
                table: "UserManagementUserStorageEntity",
                type: "text",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "MasterdataCallTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataCallTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MasterdataCallSubTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataCallSubTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MasterdataCallSubReasons",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataCallSubReasons", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MasterdataCallReasons",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataCallReasons", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MasterdataCallReasons");

            migrationBuilder.DropTable(
                name: "MasterdataCallSubReasons");

            migrationBuilder.DropTable(
                name: "MasterdataCallSubTypes");

            migrationBuilder.DropTable(
                name: "MasterdataCallTypes");

            migrationBuilder.DropColumn(
                name: "ExtensionNumber",
                table: "UserManagementUserStorageEntity");

            migrationBuilder.DropColumn(
                name: "ExtensionNumber",
                table: "MasterdataLocalUsers");
        }
    }
}
