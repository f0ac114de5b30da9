/*
 * Copies each master service's secondary language name into the coverage plan service rows that
 * reference it, bringing that copied column back in line with its source; Down is empty, so
 * rolling back keeps the copied values.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261001022904_BackfillCoveragePlanServiceSecondaryLanguageName")]
    public partial class BackfillCoveragePlanServiceSecondaryLanguageName : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // IS DISTINCT FROM treats two nulls as equal, so rows that already match are skipped,
            // while a null against a value still gets updated; rows whose Service_Id has no
            // matching service stay unchanged.
            migrationBuilder.Sql(@"
UPDATE ""MasterdataCoveragePlanServices"" cps
SET ""Service_SecondaryLanguageName"" = s.""SecondaryLanguageName""
FROM ""MasterdataServices"" s
WHERE cps.""Service_Id"" = s.""Id""
  AND cps.""Service_SecondaryLanguageName"" IS DISTINCT FROM s.""SecondaryLanguageName"";");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
