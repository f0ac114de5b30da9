/*
 * Adds a nullable text column Service_SecondaryLanguageName to three tables that hold service
 * data, then fills it from the matching row in MasterdataServices. The backfill joins on
 * Service_Id and runs only after all three columns exist. Down removes the columns again.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250822204825_addSecondaryLanguageNameToServiceValueObjects")]
    public partial class addSecondaryLanguageNameToServiceValueObjects : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable means existing rows need no default value, so the column can be added to
            // tables that already hold data.
            migrationBuilder.AddColumn<string>(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataModalityServices",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataMainPriceListServices",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataCoveragePlanServices",
                type: "text",
                nullable: true);


            // This UPDATE ... FROM form is PostgreSQL syntax. It copies each service's current
            // SecondaryLanguageName once, when the migration runs. Rows whose Service_Id matches
            // no service keep null. Later edits to MasterdataServices are not carried over by this
            // migration.
            migrationBuilder.Sql(@"
                UPDATE public.""MasterdataMainPriceListServices"" m
                SET 
                    ""Service_SecondaryLanguageName"" = s.""SecondaryLanguageName""
                FROM public.""MasterdataServices"" s
                WHERE m.""Service_Id"" = s.""Id""; 
                
                UPDATE public.""MasterdataCoveragePlanServices"" c
                SET 
                    ""Service_SecondaryLanguageName"" = s.""SecondaryLanguageName""
                FROM public.""MasterdataServices"" s
                WHERE c.""Service_Id"" = s.""Id"";

                UPDATE public.""MasterdataModalityServices"" d
                SET 
                    ""Service_SecondaryLanguageName"" = s.""SecondaryLanguageName""
                FROM public.""MasterdataServices"" s
                WHERE d.""Service_Id"" = s.""Id""
            ");

        }

        /// <summary>
        /// Dropping the columns discards the copied values. The source values remain in
        /// MasterdataServices, so re-applying Up can fill them again.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataModalityServices");

            migrationBuilder.DropColumn(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_SecondaryLanguageName",
                table: "MasterdataCoveragePlanServices");
        }
    }
}
