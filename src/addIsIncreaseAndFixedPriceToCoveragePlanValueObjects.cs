using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250321104343_addIsIncreaseAndFixedPriceToCoveragePlanValueObjects")]
    public partial class addIsIncreaseAndFixedPriceToCoveragePlanValueObjects : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "ComplementaryCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "LastComplementaryCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "ParentCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans",
                type: "boolean",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanParentPlanServiceGroups",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanParentPlanServiceGroups",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<decimal>(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<decimal>(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanComplementaryPlanServiceGroups",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanComplementaryPlanServiceGroups",
                type: "boolean",
                nullable: false,
                defaultValue: false);
                
            migrationBuilder.Sql(@"
                UPDATE public.""MasterdataCoveragePlans""
                SET ""ParentCoveragePlan_IsIncrease"" = false
                WHERE ""ParentCoveragePlan_PriceListId"" IS NOT NULL;

                UPDATE public.""MasterdataCoveragePlans""
                SET ""ComplementaryCoveragePlan_IsIncrease"" = false
                WHERE ""ComplementaryCoveragePlan_PriceListId"" IS NOT NULL;

                UPDATE public.""MasterdataCoveragePlans""
                SET ""LastComplementaryCoveragePlan_IsIncrease"" = false
                WHERE ""LastComplementaryCoveragePlan_PriceListId"" IS NOT NULL;
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ComplementaryCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "LastComplementaryCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "ParentCoveragePlan_IsIncrease",
                table: "MasterdataCoveragePlans");

            migrationBuilder.DropColumn(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanParentPlanServiceGroups");

            migrationBuilder.DropColumn(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanParentPlanServiceGroups");

            migrationBuilder.DropColumn(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups");

            migrationBuilder.DropColumn(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanLastComplementaryPlanServiceGroups");

            migrationBuilder.DropColumn(
                name: "FixedPrice",
                table: "MasterdataCoveragePlanComplementaryPlanServiceGroups");

            migrationBuilder.DropColumn(
                name: "IsIncrease",
                table: "MasterdataCoveragePlanComplementaryPlanServiceGroups");
        }
    }
}
