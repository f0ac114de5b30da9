/*
 * Schema and data migration for the ManagementDbContext PostgreSQL database. Up removes the
 * referring-physician portal login column if it exists and renames the internal API key setting
 * row. Down reverses both steps.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260207174634_RenameOrthancSettingToDicomEngine")]
    public partial class RenameOrthancSettingToDicomEngine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The DO block checks information_schema before the drop, so Up still succeeds on a
            // database where the column is already gone. A bare ALTER TABLE DROP COLUMN would
            // raise an error there.
            migrationBuilder.Sql(
                @"
                DO $$ BEGIN
                    IF EXISTS (
                        SELECT 1 FROM information_schema.columns
                        WHERE table_name = 'UserManagementReferringPhysicianEntity'
                          AND column_name = 'PortalLoginUserName'
                    ) THEN
                        ALTER TABLE ""UserManagementReferringPhysicianEntity"" DROP COLUMN ""PortalLoginUserName"";
                    END IF;
                END $$;");

            // Only the row's Name changes, so the stored key value is kept. If no row has the old
            // name, nothing is updated.
            migrationBuilder.Sql(
                @"UPDATE ""AbpSettings"" SET ""Name"" = 'Pacs.DicomEngineInternalApiKey' WHERE ""Name"" = 'Pacs.OrthancInternalApiKey'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column returns as nullable text with every row null, because Up did not keep the
            // dropped values.
            migrationBuilder.AddColumn<string>(
                name: "PortalLoginUserName",
                table: "UserManagementReferringPhysicianEntity",
                type: "text",
                nullable: true);

            // Gives the setting row its old name back, undoing the rename in Up.
            migrationBuilder.Sql(
                @"UPDATE ""AbpSettings"" SET ""Name"" = 'Pacs.OrthancInternalApiKey' WHERE ""Name"" = 'Pacs.DicomEngineInternalApiKey'");
        }
    }
}
