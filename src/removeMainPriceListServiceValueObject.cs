using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240902234759_removeMainPriceListServiceValueObject")]
    public partial class removeMainPriceListServiceValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MasterdataMainPriceListServices");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "MasterdataMainPriceListServices",
                columns: table => new
                {
                    uuid = table.Column<Guid>(type: "uuid", nullable: false),
                    integer = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    timestamp_without_time_zone = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    text = table.Column<string>(type: "text", nullable: false),
                    text1 = table.Column<string>(type: "text", nullable: false),
                    uuid_one2many = table.Column<Guid>(type: "uuid", nullable: false),
                    text0 = table.Column<string>(type: "text", nullable: false),
                    numeric = table.Column<decimal>(type: "numeric", nullable: false),
                    boolean = table.Column<bool>(type: "boolean", nullable: false),
                    boolean0 = table.Column<bool>(type: "boolean", nullable: false),
                    boolean1 = table.Column<bool>(type: "boolean", nullable: false),
                    boolean2 = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_MasterdataMainPriceListServices", x => x.integer));
        }
    }
}
