using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

/// <inheritdoc />
public partial class AddMasterData : Migration
{
    /// <summary>
    /// Creates the tables that Down drops, in the reverse order. Each holds its key, the columns
    /// that later migrations drop or rename before any migration adds them, and the foreign keys
    /// that Down's comments name: the tables named for branches, rooms and services point at them,
    /// and the allowed branches also at their coverage plan.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "MasterdataServices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceType_ServiceTypeId = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceType_ServiceTypeName = table.Column<string>(type: "text", nullable: false),
                ServiceType_ServiceTypeCode = table.Column<string>(type: "text", nullable: false),
                RequiredDoctor = table.Column<bool>(type: "boolean", nullable: false),
                CheckConsumptionTime = table.Column<decimal>(type: "numeric", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServices", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataRooms",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                RequireModailty = table.Column<bool>(type: "boolean", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataRooms", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataProviders",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                IsEnabledMaxAmountPerProvider = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxAmountPerUser = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxTest = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxTestPerProvider = table.Column<bool>(type: "boolean", nullable: false),
                MaxAmountPerProvider = table.Column<decimal>(type: "numeric", nullable: false),
                MaxAmountPerUser = table.Column<decimal>(type: "numeric", nullable: false),
                MaxTestPerPatient = table.Column<int>(type: "integer", nullable: false),
                MaxTestPerProvider = table.Column<int>(type: "integer", nullable: false),
                IsNotShowenInProviderList = table.Column<bool>(type: "boolean", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataProviders", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataBranches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                DefaultPriceList_PriceListCode = table.Column<string>(type: "text", nullable: true),
                DefaultPriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                DefaultPriceList_PriceListName = table.Column<string>(type: "text", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataBranches", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataModalities",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                IsPerformerScheduleActive = table.Column<bool>(type: "boolean", nullable: false),
                IsProcedureScheduleActive = table.Column<bool>(type: "boolean", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataModalities", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataMainPriceLists",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataMainPriceLists", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataLocalUsers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataLocalUsers", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCoveragePlans",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                CoveragePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                DefaultDiscountPercentage = table.Column<decimal>(type: "numeric", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCoveragePlans", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataStates",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataStates", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataServiceTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServiceTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataServicePriceTypeEnums",
            columns: table => new
            {
                Id = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServicePriceTypeEnums", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataServicePrices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServicePrices", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataServicePrices_MasterdataServices_ServiceId",
                    column: x => x.ServiceId,
                    principalTable: "MasterdataServices",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataServiceGroups",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServiceGroups", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataServiceBodyParts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataServiceBodyParts", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataServiceBodyParts_MasterdataServices_ServiceId",
                    column: x => x.ServiceId,
                    principalTable: "MasterdataServices",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataRoomWorkingTimes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                RoomId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataRoomWorkingTimes", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataRoomWorkingTimes_MasterdataRooms_RoomId",
                    column: x => x.RoomId,
                    principalTable: "MasterdataRooms",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataRegions",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataRegions", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataProviderLogs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataProviderLogs", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataProviderCategories",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataProviderCategories", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataProviderAdditionalInfo",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataProviderAdditionalInfo", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataPacsRouterRealIPs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataPacsRouterRealIPs", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataPacsRouterLocalIPs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataPacsRouterLocalIPs", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataObligatorinessEnum",
            columns: table => new
            {
                Id = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataObligatorinessEnum", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataModalityServices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataModalityServices", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataModalityServices_MasterdataServices_ServiceId",
                    column: x => x.ServiceId,
                    principalTable: "MasterdataServices",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataModalityGroupEnum",
            columns: table => new
            {
                Id = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataModalityGroupEnum", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataMainPriceListServices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataMainPriceListServices", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataMainPriceListServices_MasterdataServices_ServiceId",
                    column: x => x.ServiceId,
                    principalTable: "MasterdataServices",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataMainPriceListLogs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataMainPriceListLogs", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataLocalUserLogs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataLocalUserLogs", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataInsuranceDetailTypeEnums",
            columns: table => new
            {
                Id = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataInsuranceDetailTypeEnums", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataInsuranceDetailsRequiredEnums",
            columns: table => new
            {
                Id = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataInsuranceDetailsRequiredEnums", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataFiles",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataFiles", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCurrencies",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCurrencies", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCrossTenentProviders",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCrossTenentProviders", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCoveragePlanServices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ServiceId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCoveragePlanServices", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataCoveragePlanServices_MasterdataServices_ServiceId",
                    column: x => x.ServiceId,
                    principalTable: "MasterdataServices",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCoveragePlanAllowedBranches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                BranchId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                ConfigureCoveragePlanAllowedBranchesConstraints(table, x => x.Id, x => x.CoveragePlanId);
                table.ForeignKey(
                    name: "FK_MasterdataCoveragePlanAllowedBranches_MasterdataBranches_Br~",
                    column: x => x.BranchId,
                    principalTable: "MasterdataBranches",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCountries",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCountries", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataClassifications",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataClassifications", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCities",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCities", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataCategories",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataCategories", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataBranchWorkingTimes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                BranchId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataBranchWorkingTimes", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataBranchWorkingTimes_MasterdataBranches_BranchId",
                    column: x => x.BranchId,
                    principalTable: "MasterdataBranches",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataBranchResponsiblePersonals",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                BranchId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataBranchResponsiblePersonals", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataBranchResponsiblePersonals_MasterdataBranches_Bra~",
                    column: x => x.BranchId,
                    principalTable: "MasterdataBranches",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataBranchAdditionalInfo",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                BranchId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataBranchAdditionalInfo", x => x.Id);
                table.ForeignKey(
                    name: "FK_MasterdataBranchAdditionalInfo_MasterdataBranches_BranchId",
                    column: x => x.BranchId,
                    principalTable: "MasterdataBranches",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataBodyParts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataBodyParts", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataAdditionalInfoTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataAdditionalInfoTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataAdditionalInfo",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataAdditionalInfo", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "MasterdataAccSettings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MasterdataAccSettings", x => x.Id);
            });
    }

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
