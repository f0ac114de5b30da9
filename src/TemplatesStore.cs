/*
 * Entity Framework Core migration that adds a PostgreSQL table for notification templates. Up
 * creates it and Down drops it, so rolling back removes the table and its rows.
 */
namespace Melteria.Management.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20240705185159_TemplatesStore")]
    public partial class TemplatesStore : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Only Id and CreationTime are required. Name, Culture, Title, Content and CreatorId
            // may be null, and no unique index is declared, so the same Name and Culture pair can
            // repeat.
            migrationBuilder.CreateTable(
                name: "AbpNotificationTemplates",
                columns: table => new
                {
                    Id = table.Column<System.Guid>(type: "uuid", nullable: false),
                    Name = table.Column<System.String>(type: "text", nullable: true),
                    Culture = table.Column<System.String>(type: "text", nullable: true),
                    Title = table.Column<System.String>(type: "text", nullable: true),
                    Content = table.Column<System.String>(type: "text", nullable: true),
                    CreationTime = table.Column<System.DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<System.Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the sole key column and has no database default here, so each inserted
                    // row must carry its own Guid.
                    table.PrimaryKey("PK_AbpNotificationTemplates", x => x.Id);
                });
        }

        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // A null schema targets the connection's default schema.
            migrationBuilder.DropTable(
                name: "AbpNotificationTemplates",
                schema: null);
        }
    }
}
