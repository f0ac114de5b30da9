using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240807015207_RemoveRoomDefaultValues")]
    public partial class RemoveRoomDefaultValues : Migration
    {
        /// <summary>
        /// Drops the defaults that AddServiceProperties gave the new service columns to fill the rows
        /// that existed then.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the default is removed. The type and NOT NULL stay, so existing rows keep their
            // values, but an insert that leaves ExamGender out now fails instead of storing 0.
            migrationBuilder.AlterColumn<byte>(
                name: "ExamGender",
                table: "MasterdataServices",
                type: "smallint",
                nullable: false,
                oldClrType: typeof(byte),
                oldType: "smallint",
                oldDefaultValue: (byte)0);

            // The four boolean columns lose their false default the same way, and each must now be
            // given on insert.
            migrationBuilder.AlterColumn<bool>(
                name: "PortalService",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: false);

            migrationBuilder.AlterColumn<bool>(
                name: "RequireReportedReport",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: false);

            migrationBuilder.AlterColumn<bool>(
                name: "RequireVerifiedReport",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: false);

            migrationBuilder.AlterColumn<bool>(
                name: "RequiredPerformaingPhyscian",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: false);

            // ServiceType's removed default was 1, not 0 like ExamGender's. Inserts must now
            // supply it.
            migrationBuilder.AlterColumn<byte>(
                name: "ServiceType",
                table: "MasterdataServices",
                type: "smallint",
                nullable: false,
                oldClrType: typeof(byte),
                oldType: "smallint",
                oldDefaultValue: (byte)1);
        }
    }
}
