using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Migration("20250430215945_addRefundEntity")]
    public partial class addRefundEntity : Migration
    {
        /// <summary>
        /// Creates the refund reasons table that EditRefundEntity changes, with the two columns it drops.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "MasterdataRefundReasons",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AvaliableInOrder = table.Column<bool>(type: "boolean", nullable: false),
                    AvaliableInReservation = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataRefundReasons", x => x.Id);
                });
        }
    }
}
