/*
 * Creates, when applied, three PostgreSQL tables, each holding rows that belong to one row of
 * MasterdataCoveragePlans, and removes them again when rolled back. Each table pairs a non-null
 * foreign key to a coverage plan with two uuid columns and its own Id. The three tables share the
 * same key and delete shape.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddCoveragePlanPriceListServiceGroups : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is a non-null uuid, so each row must name a coverage plan and carry
            // both group identifiers.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanComplementaryPlanServiceGroups",
                columns: table => new
                {
                    CoveragePlanPriceListValueObjectCoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    LastComplementaryPlanServiceGroupGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    MedicalServiceGroupGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key combines the plan id with Id, so Id only has to be unique
                    // within one plan. Two plans may each hold a row with the same Id, but one
                    // plan may not hold it twice.
                    table.PrimaryKey("PK_MasterdataCoveragePlanComplementaryPlanServiceGroups", x => new { x.CoveragePlanPriceListValueObjectCoveragePlanEntityId, x.Id });
                    // With cascade delete, deleting a coverage plan also deletes its rows here.
                    // The plan id therefore cannot be left pointing at a missing plan.
                    table.ForeignKey(
                        name: "FK_MasterdataCoveragePlanComplementaryPlanServiceGroups_Master~",
                        column: x => x.CoveragePlanPriceListValueObjectCoveragePlanEntityId,
                        principalTable: "MasterdataCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table is built like the first one, but its row payload is an insurance company
            // guid and a coverage plan guid.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups",
                columns: table => new
                {
                    CoveragePlanPriceListValueObjectCoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceCompanyGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // This table also uses the plan id plus Id as its key, so uniqueness is again
                    // checked per plan.
                    table.PrimaryKey("PK_MasterdataCoveragePlanLastComplementaryPlanServiceGroups", x => new { x.CoveragePlanPriceListValueObjectCoveragePlanEntityId, x.Id });
                    // Deleting the referenced coverage plan removes these rows too.
                    table.ForeignKey(
                        name: "FK_MasterdataCoveragePlanLastComplementaryPlanServiceGroups_Ma~",
                        column: x => x.CoveragePlanPriceListValueObjectCoveragePlanEntityId,
                        principalTable: "MasterdataCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Its payload pairs a parent coverage plan guid with a parent plan service group guid.
            // Neither column has a foreign key, so the database does not check these values.
            migrationBuilder.CreateTable(
                name: "MasterdataCoveragePlanParentPlanServiceGroups",
                columns: table => new
                {
                    CoveragePlanPriceListValueObjectCoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    ParentCoveragePlanGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    ParentPlanServiceGroupGuid = table.Column<Guid>(type: "uuid", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key follows the same per-plan uniqueness rule as the other two
                    // tables.
                    table.PrimaryKey("PK_MasterdataCoveragePlanParentPlanServiceGroups", x => new { x.CoveragePlanPriceListValueObjectCoveragePlanEntityId, x.Id });
                    // Cascade delete ties these rows' lifetime to their coverage plan.
                    table.ForeignKey(
                        name: "FK_MasterdataCoveragePlanParentPlanServiceGroups_MasterdataCov~",
                        column: x => x.CoveragePlanPriceListValueObjectCoveragePlanEntityId,
                        principalTable: "MasterdataCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops only the three new tables. MasterdataCoveragePlans and its data stay in
            // place.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanComplementaryPlanServiceGroups");

            // No table created here references another, so the order of these drops does not
            // matter.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups");

            // Any rows stored in this table are lost when the migration is rolled back.
            migrationBuilder.DropTable(
                name: "MasterdataCoveragePlanParentPlanServiceGroups");
        }
    }
}
