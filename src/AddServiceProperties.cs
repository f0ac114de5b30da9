/*
 * Reshapes the MasterdataServices schema and its lookup tables as an Entity Framework Core
 * migration. Up drops two enum lookup tables and one column, renames four columns so their stored
 * values carry over under new names, adds thirteen columns, and creates three tables. Down
 * reverses this: it first drops what Up created, then renames the columns back, then re-adds what
 * Up removed. Column types are written directly as store type names (uuid, text, boolean,
 * smallint). Down does not bring back dropped data, so recreated tables start empty and re-added
 * columns start from their defaults.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240807001902_AddServiceProperties")]
    public partial class AddServiceProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a table discards all its rows, and Down recreates it with the same columns
            // but no data.
            migrationBuilder.DropTable(
                name: "MasterdataInsuranceDetailsRequiredEnums");

            migrationBuilder.DropTable(
                name: "MasterdataInsuranceDetailTypeEnums");

            // Existing values in this column are lost here, and Down only re-adds the column
            // filled with a default.
            migrationBuilder.DropColumn(
                name: "ServiceType_ServiceTypeId",
                table: "MasterdataServices");

            // A rename keeps the stored values, so TAXCode starts with whatever
            // ServiceType_ServiceTypeName held. The column's type and nullability are left as they
            // were.
            migrationBuilder.RenameColumn(
                name: "ServiceType_ServiceTypeName",
                table: "MasterdataServices",
                newName: "TAXCode");

            migrationBuilder.RenameColumn(
                name: "ServiceType_ServiceTypeCode",
                table: "MasterdataServices",
                newName: "ERPCode");

            // As with the other renames, SplitToRTAndLTWorkList inherits RequiredDoctor's stored
            // values and its existing column type.
            migrationBuilder.RenameColumn(
                name: "RequiredDoctor",
                table: "MasterdataServices",
                newName: "SplitToRTAndLTWorkList");

            migrationBuilder.RenameColumn(
                name: "CheckConsumptionTime",
                table: "MasterdataServices",
                newName: "DefaultProcudureTime");

            // This column is non-nullable, so every existing row needs a value, and the database
            // fills each one with 0. The CLR byte type maps to smallint, which covers byte's whole
            // 0–255 range.
            migrationBuilder.AddColumn<byte>(
                name: "ExamGender",
                table: "MasterdataServices",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);

            // The three Modality_ columns are nullable, so existing rows get NULL and no default
            // is needed.
            migrationBuilder.AddColumn<string>(
                name: "Modality_Code",
                table: "MasterdataServices",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "Modality_Id",
                table: "MasterdataServices",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Modality_Name",
                table: "MasterdataServices",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "PortalService",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Unlike the other smallint columns, this one is nullable, so existing rows hold NULL
            // instead of a default.
            migrationBuilder.AddColumn<byte>(
                name: "ReportLevel",
                table: "MasterdataServices",
                type: "smallint",
                nullable: true);

            // This flag and the two after it are non-nullable booleans, so they start as false on
            // every existing row.
            migrationBuilder.AddColumn<bool>(
                name: "RequireReportedReport",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "RequireVerifiedReport",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "RequiredPerformaingPhyscian",
                table: "MasterdataServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Like the Modality_ columns, the three Room_ columns are nullable and are left NULL
            // on existing rows.
            migrationBuilder.AddColumn<string>(
                name: "Room_Code",
                table: "MasterdataServices",
                type: "text",
                nullable: true);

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

            // Existing rows receive 1 here, not 0 as ExamGender does, because the two columns
            // declare different defaults.
            migrationBuilder.AddColumn<byte>(
                name: "ServiceType",
                table: "MasterdataServices",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)1);

            // This lookup table is keyed by a smallint Id, the same store type as the byte columns
            // added above. It is created empty, and no rows are seeded in this migration.
            migrationBuilder.CreateTable(
                name: "MasterdataGenderEnums",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    Key = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataGenderEnums", x => x.Id);
                });

            // No primary key or foreign keys are declared, so the database accepts duplicate
            // ServiceId/ServiceServiceId pairs and ids that match no service. All four columns are
            // non-nullable, so every insert must supply values for them.
            migrationBuilder.CreateTable(
                name: "MasterdataServiceServices",
                columns: table => new
                {
                    ServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    TAXCode = table.Column<string>(type: "text", nullable: false),
                    ERPCode = table.Column<string>(type: "text", nullable: false)
                },
                constraints: null);

            // This table has the same Id/Key layout as MasterdataGenderEnums and is also created
            // empty.
            migrationBuilder.CreateTable(
                name: "MasterdataServiceTypeEnums",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    Key = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataServiceTypeEnums", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down starts by removing the three tables Up created, so any rows written to them are
            // lost on rollback.
            migrationBuilder.DropTable(
                name: "MasterdataGenderEnums");

            migrationBuilder.DropTable(
                name: "MasterdataServiceServices");

            migrationBuilder.DropTable(
                name: "MasterdataServiceTypeEnums");

            // Dropping each column Up added discards whatever values it held by the time of
            // rollback.
            migrationBuilder.DropColumn(
                name: "ExamGender",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Modality_Code",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Modality_Id",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Modality_Name",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "PortalService",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "ReportLevel",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "RequireReportedReport",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "RequireVerifiedReport",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "RequiredPerformaingPhyscian",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Room_Code",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Room_Id",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "Room_Name",
                table: "MasterdataServices");

            migrationBuilder.DropColumn(
                name: "ServiceType",
                table: "MasterdataServices");

            // These renames reverse Up's mapping and carry the current values back under the old
            // names. Their order among themselves does not matter, because no target name collides
            // with another column.
            migrationBuilder.RenameColumn(
                name: "TAXCode",
                table: "MasterdataServices",
                newName: "ServiceType_ServiceTypeName");

            migrationBuilder.RenameColumn(
                name: "SplitToRTAndLTWorkList",
                table: "MasterdataServices",
                newName: "RequiredDoctor");

            migrationBuilder.RenameColumn(
                name: "ERPCode",
                table: "MasterdataServices",
                newName: "ServiceType_ServiceTypeCode");

            migrationBuilder.RenameColumn(
                name: "DefaultProcudureTime",
                table: "MasterdataServices",
                newName: "CheckConsumptionTime");

            // The column is re-added as non-nullable, so each existing row takes the default given
            // here. The values dropped in Up are not restored.
            migrationBuilder.AddColumn<Guid>(
                name: "ServiceType_ServiceTypeId",
                table: "MasterdataServices",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // The table is recreated with the shape it had before Up, but the rows dropped in Up
            // are gone, so it starts empty.
            migrationBuilder.CreateTable(
                name: "MasterdataInsuranceDetailsRequiredEnums",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    Key = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataInsuranceDetailsRequiredEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MasterdataInsuranceDetailTypeEnums",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    Key = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MasterdataInsuranceDetailTypeEnums", x => x.Id);
                });
        }
    }
}
