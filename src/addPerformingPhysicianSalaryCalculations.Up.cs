/*
 * Creates two PostgreSQL tables that hold per-row breakdowns of a performing physician's salary
 * calculation: one for modality group figures and one for service figures. Each table has a uuid
 * primary key and a required uuid column that links every row to a parent table. Because of that
 * foreign key, the parent tables must already exist when this Up step runs. Apart from the key and
 * link, every count and amount column is nullable, so a row can hold only its link.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250306045129_addPerformingPhysicianSalaryCalculations")]
    public partial class addPerformingPhysicianSalaryCalculations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Modality group rows point at UserManagementPerformingPhysicianModalityGroups through
            // PerformingPhysicianModalityGroupCalculationId, and the cascade rule deletes them
            // together with their parent row. The amount columns use numeric(18,2), which allows
            // up to 16 digits before the point and rounds to two after it, so 1234.567 is stored
            // as 1234.57. The trailing ~ in the foreign key name shows that EF Core shortened it
            // to fit the provider's identifier length limit. Inserting a row whose link value has
            // no matching parent Id fails the constraint.
            migrationBuilder.CreateTable(
                name: "UserManagementModalityGroups",
                columns: table => new
                {
                    // Primary key
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
            
                    // Reference to UserManagementPerformingPhysicianModalityGroupCalculation
                    PerformingPhysicianModalityGroupCalculationId = table.Column<Guid>(type: "uuid", nullable: false),
            
                    // ModalityGroup-specific fields
                    ModalityGroupType = table.Column<int>(type: "integer", nullable: true),
                    StudyType = table.Column<int>(type: "integer", nullable: true),
                    ModalityGroup = table.Column<int>(type: "integer", nullable: true),
                    TotalReport = table.Column<int>(type: "integer", nullable: true),
                    JuniorReport = table.Column<int>(type: "integer", nullable: true),
                    SeniorReport = table.Column<int>(type: "integer", nullable: true),
                    TotalAmount = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
                    Amount = table.Column<decimal>(type: "numeric(18,2)", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key definition
                    table.PrimaryKey("PK_UserManagementModalityGroups", x => x.Id);
            
                    // Foreign key to UserManagementPerformingPhysicianModalityGroupCalculation
                    table.ForeignKey(
                        name: "FK_UserManagementModalityGroups_UserManagementPerformingPhysic~",
                        column: x => x.PerformingPhysicianModalityGroupCalculationId,
                        principalTable: "UserManagementPerformingPhysicianModalityGroups",  // The parent table
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });


            // Service rows follow the same pattern, linking through
            // PerformingPhysicianServiceCalculationId to UserManagementPerformingPhysicianServices
            // with cascade delete, so removing a parent service row also removes its rows here.
            // The study point columns use numeric(18,2) like the amounts above, while the section,
            // operator and QC columns are plain integers. This foreign key name is also shortened
            // with a trailing ~.
            migrationBuilder.CreateTable(
        name: "UserManagementServices",
        columns: table => new
        {
            // Primary key
            Id = table.Column<Guid>(type: "uuid", nullable: false),

            // Reference to UserManagementPerformingPhysicianServiceCalculation
            PerformingPhysicianServiceCalculationId = table.Column<Guid>(type: "uuid", nullable: false),

            // Service-specific fields
            Section = table.Column<int>(type: "integer", nullable: true),
            SectionForAmount = table.Column<int>(type: "integer", nullable: true),
            SectionType = table.Column<int>(type: "integer", nullable: true),
            SectionTypeForAmount = table.Column<int>(type: "integer", nullable: true),
            ProcessedBy = table.Column<int>(type: "integer", nullable: true),
            Operator = table.Column<int>(type: "integer", nullable: true),
            QCCompleted = table.Column<int>(type: "integer", nullable: true),
            Count = table.Column<int>(type: "integer", nullable: true),
            StudyPoint = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
            TotalStudyPoint = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
            TotalStudyPointAmount = table.Column<decimal>(type: "numeric(18,2)", nullable: true)
        },
        constraints: table =>
        {
            // Primary key definition
            table.PrimaryKey("PK_UserManagementServices", x => x.Id);

            // Foreign key to UserManagementPerformingPhysicianServiceCalculation
            table.ForeignKey(
                name: "FK_UserManagementServices_UserManagementPerformingPhysicianSer~",
                column: x => x.PerformingPhysicianServiceCalculationId,
                principalTable: "UserManagementPerformingPhysicianServices",  // The parent table
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        });
        }
    }
}
