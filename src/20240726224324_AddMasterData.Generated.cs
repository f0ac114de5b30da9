using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

/// <inheritdoc />
public partial class AddMasterData : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {

        // Rolling back deletes every table below along with all of its rows, and nothing is copied
        // first. Dependent and link tables come first so that no remaining table still points at a
        // dropped one.
        migrationBuilder.DropTable(
            name: "MasterdataAccSettings");

        migrationBuilder.DropTable(
            name: "MasterdataAdditionalInfo");

        migrationBuilder.DropTable(
            name: "MasterdataAdditionalInfoTypes");

        migrationBuilder.DropTable(
            name: "MasterdataBodyParts");

        migrationBuilder.DropTable(
            name: "MasterdataBranchAdditionalInfo");

        migrationBuilder.DropTable(
            name: "MasterdataBranchResponsiblePersonals");

        migrationBuilder.DropTable(
            name: "MasterdataBranchWorkingTimes");

        migrationBuilder.DropTable(
            name: "MasterdataCategories");

        migrationBuilder.DropTable(
            name: "MasterdataCities");

        migrationBuilder.DropTable(
            name: "MasterdataClassifications");

        migrationBuilder.DropTable(
            name: "MasterdataCountries");

        migrationBuilder.DropTable(
            name: "MasterdataCoveragePlanAllowedBranches");

        migrationBuilder.DropTable(
            name: "MasterdataCoveragePlanServices");

        migrationBuilder.DropTable(
            name: "MasterdataCrossTenentProviders");

        migrationBuilder.DropTable(
            name: "MasterdataCurrencies");

        migrationBuilder.DropTable(
            name: "MasterdataFiles");

        migrationBuilder.DropTable(
            name: "MasterdataInsuranceDetailsRequiredEnums");

        migrationBuilder.DropTable(
            name: "MasterdataInsuranceDetailTypeEnums");

        migrationBuilder.DropTable(
            name: "MasterdataLocalUserLogs");

        migrationBuilder.DropTable(
            name: "MasterdataMainPriceListLogs");

        migrationBuilder.DropTable(
            name: "MasterdataMainPriceListServices");

        migrationBuilder.DropTable(
            name: "MasterdataModalityGroupEnum");

        migrationBuilder.DropTable(
            name: "MasterdataModalityServices");

        migrationBuilder.DropTable(
            name: "MasterdataObligatorinessEnum");

        migrationBuilder.DropTable(
            name: "MasterdataPacsRouterLocalIPs");

        migrationBuilder.DropTable(
            name: "MasterdataPacsRouterRealIPs");

        migrationBuilder.DropTable(
            name: "MasterdataProviderAdditionalInfo");

        migrationBuilder.DropTable(
            name: "MasterdataProviderCategories");

        migrationBuilder.DropTable(
            name: "MasterdataProviderLogs");

        migrationBuilder.DropTable(
            name: "MasterdataRegions");

        migrationBuilder.DropTable(
            name: "MasterdataRoomWorkingTimes");

        migrationBuilder.DropTable(
            name: "MasterdataServiceBodyParts");

        migrationBuilder.DropTable(
            name: "MasterdataServiceGroups");

        migrationBuilder.DropTable(
            name: "MasterdataServicePrices");

        migrationBuilder.DropTable(
            name: "MasterdataServicePriceTypeEnums");

        migrationBuilder.DropTable(
            name: "MasterdataServiceTypes");

        migrationBuilder.DropTable(
            name: "MasterdataStates");

        // The tables from here on are dropped only after every table before them is gone.
        // PostgreSQL refuses to drop a table that a foreign key still references, so moving any of
        // these earlier can make the rollback fail partway.
        migrationBuilder.DropTable(
            name: "MasterdataCoveragePlans");

        migrationBuilder.DropTable(
            name: "MasterdataLocalUsers");

        migrationBuilder.DropTable(
            name: "MasterdataMainPriceLists");

        migrationBuilder.DropTable(
            name: "MasterdataModalities");

        // Branches is dropped only after the tables named for it: branch additional info,
        // responsible personals, working times and coverage plan allowed branches.
        migrationBuilder.DropTable(
            name: "MasterdataBranches");

        migrationBuilder.DropTable(
            name: "MasterdataProviders");

        // Rooms is dropped after MasterdataRoomWorkingTimes.
        migrationBuilder.DropTable(
            name: "MasterdataRooms");

        // Services goes last, after every table that pairs with it: modality services, service
        // prices, service body parts, coverage plan services and main price list services.
        migrationBuilder.DropTable(
            name: "MasterdataServices");
    }
}
