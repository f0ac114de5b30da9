/*
 * Moves two link tables, one pairing PerformingPhysicianId with ServiceId and one pairing it with
 * ModalityGroupId, from composite primary keys to a generated bigint Id key. The pair stays unique
 * through a unique index. Up and Down treat both tables the same way and run as mirror images of
 * each other. Each method drops the current key first, changes the columns, then sets the new key.
 * Up runs when the migration is applied and Down when it is reverted.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260724012727_FixPerformingPhysicianProcedureKeys")]
    public partial class FixPerformingPhysicianProcedureKeys : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both old composite keys are dropped first. A PostgreSQL table can hold only one
            // primary key, so the new Id key cannot be added while these remain.
            migrationBuilder.DropPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureServices",
                table: "UserManagementPerformingPhysicianProcedureServices");

            migrationBuilder.DropPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureModalities",
                table: "UserManagementPerformingPhysicianProcedureModalities");

            // IdentityByDefaultColumn makes PostgreSQL generate Id values for inserts that give no
            // Id. It still accepts an explicit value when one is supplied.
            migrationBuilder.AddColumn<long>(
                name: "Id",
                table: "UserManagementPerformingPhysicianProcedureServices",
                type: "bigint",
                nullable: false,
                defaultValue: 0L)
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AddColumn<long>(
                name: "Id",
                table: "UserManagementPerformingPhysicianProcedureModalities",
                type: "bigint",
                nullable: false,
                defaultValue: 0L)
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            // The new keys are added only after the Id columns exist on both tables, since a key
            // cannot name a column that is not there yet.
            migrationBuilder.AddPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureServices",
                table: "UserManagementPerformingPhysicianProcedureServices",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureModalities",
                table: "UserManagementPerformingPhysicianProcedureModalities",
                column: "Id");

            // These unique indexes keep the old no-duplicate rule on the physician pairs now that
            // the pairs are no longer the key. Both names end in "~" and must be used exactly as
            // written, because Down drops each index by that name.
            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianProcedureServices_Performi~",
                table: "UserManagementPerformingPhysicianProcedureServices",
                columns: new[] { "PerformingPhysicianId", "ServiceId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserManagementPerformingPhysicianProcedureModalities_Perfor~",
                table: "UserManagementPerformingPhysicianProcedureModalities",
                columns: new[] { "PerformingPhysicianId", "ModalityGroupId" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the Id key and the unique index from each table before dropping the Id
            // column. The column cannot be removed while the key still uses it.
            migrationBuilder.DropPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureServices",
                table: "UserManagementPerformingPhysicianProcedureServices");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianProcedureServices_Performi~",
                table: "UserManagementPerformingPhysicianProcedureServices");

            migrationBuilder.DropPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureModalities",
                table: "UserManagementPerformingPhysicianProcedureModalities");

            migrationBuilder.DropIndex(
                name: "IX_UserManagementPerformingPhysicianProcedureModalities_Perfor~",
                table: "UserManagementPerformingPhysicianProcedureModalities");

            // Dropping the Id columns discards their generated values. Rows are identified only by
            // their pair columns after this step.
            migrationBuilder.DropColumn(
                name: "Id",
                table: "UserManagementPerformingPhysicianProcedureServices");

            migrationBuilder.DropColumn(
                name: "Id",
                table: "UserManagementPerformingPhysicianProcedureModalities");

            // The composite keys are restored last, after the Id columns are gone. Each key
            // depends on its table holding no duplicate physician pair, which the unique index
            // enforced until Down removed it.
            migrationBuilder.AddPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureServices",
                table: "UserManagementPerformingPhysicianProcedureServices",
                columns: new[] { "PerformingPhysicianId", "ServiceId" });

            migrationBuilder.AddPrimaryKey(
                name: "PK_UserManagementPerformingPhysicianProcedureModalities",
                table: "UserManagementPerformingPhysicianProcedureModalities",
                columns: new[] { "PerformingPhysicianId", "ModalityGroupId" });
        }
    }
}
