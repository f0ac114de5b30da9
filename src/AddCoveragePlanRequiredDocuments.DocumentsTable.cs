/*
 * Creates the MasterdataCoveragePlanDocuments table in this migration's Up step, linking each row
 * to a coverage plan by CoveragePlanId. A document is identified by the plan it belongs to plus
 * its own Id, and plan deletion carries over to its rows.
 */
#nullable disable
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    public partial class AddCoveragePlanRequiredDocuments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanDocuments",
                columns: table => new
                {
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets the same Id appear under different plans but rejects
                    // a repeated (CoveragePlanId, Id) pair.
                    table.PrimaryKey("PK_MasterdataCoveragePlanDocuments", x => new { x.CoveragePlanId, x.Id });
                    // With Cascade, deleting a MasterdataCoveragePlans row also deletes every
                    // document row pointing to it.
                    table.ForeignKey(
                        name: "FK_MasterdataCoveragePlanDocuments_MasterdataCoveragePlans_Cov~",
                        column: x => x.CoveragePlanId,
                        principalTable: "MasterdataCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }        
    }
}
