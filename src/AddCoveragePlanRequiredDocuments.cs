/*
 * Adds required-document support to coverage plans in the PostgreSQL schema of
 * ManagementDbContext. Up adds four boolean flags to MasterdataCoveragePlans and creates
 * MasterdataCoveragePlanDocuments, whose rows each link to one coverage plan. Down reverses these
 * steps in the opposite order. The timestamp in the Migration attribute places this migration
 * among the context's other migrations.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241030210412_AddCoveragePlanRequiredDocuments")]
    public partial class AddCoveragePlanRequiredDocuments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the false default is what existing plan rows receive
            // when it is added; the three flags below follow the same pattern.
            migrationBuilder.AddColumn<bool>(
                name: "InheritProviderRequiredDocument",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SuspendDeliveryProcess",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SuspendJobOrder",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SuspendReportingProcess",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Id is an identity column that the database fills in, but it is not the key; the key
            // is the uuid column, which carries no generation annotation here, so inserts must
            // supply it.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanDocuments",
                columns: table => new
                {
                    uuid = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    AiItem_code = table.Column<string>(type: "text", nullable: false),
                    AiItem_name = table.Column<string>(type: "text", nullable: false),
                    AiItem_issrequired = table.Column<bool>(type: "boolean", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Neither TenantId nor CoveragePlanId is required, so a document row may
                    // belong to no tenant or to no plan.
                    table.PrimaryKey("PK_MasterdataCoveragePlanDocuments", x => x.uuid);
                    // The name ends in ~ because it is cut short to fit PostgreSQL's identifier
                    // length limit. With cascade delete, deleting a coverage plan also deletes its
                    // document rows.
                    table.ForeignKey(
                        name: "FK_MasterdataCoveragePlanDocuments_MasterdataCoveragePlans_Cov~",
                        column: x => x.CoveragePlanId,
                        principalTable: "MasterdataCoveragePlans",
                        principalColumn: "uuid",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored document row along with it.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanDocuments");

            // Dropping a column loses its values; if Up is applied again, every existing plan gets
            // false.
            migrationBuilder.DropColumn(
                name: "InheritProviderRequiredDocument",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "SuspendDeliveryProcess",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "SuspendJobOrder",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "SuspendReportingProcess",
                table: "MasterdataCoveragePlans");
        }
    }
}
