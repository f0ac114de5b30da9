using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.Identity.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260722191240_CleanUpPerformingPhysicianProcedures")]
    public partial class CleanUpPerformingPhysicianProcedures : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Down drops this table again, with its key and foreign key.
            migrationBuilder.CreateTable(
                name: "UserManagementPerformingPhysicianProcedureModalities",
                columns: table => new
                {
                    PerformingPhysicianId = table.Column<Guid>(type: "uuid", nullable: false),
                    ModalityGroupId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows each physician and modality group pair only once.
                    // Inserting a duplicate pair fails instead of adding a second row.
                    table.PrimaryKey("PK_UserManagementPerformingPhysicianProcedureModalities", x => new { x.PerformingPhysicianId, x.ModalityGroupId });
                    // Deleting a performing physician also deletes its modality rows through the
                    // cascade. ModalityGroupId has no foreign key here, so a deleted group leaves
                    // its rows behind.
                    table.ForeignKey(
                        name: "FK_UserManagementPerformingPhysicianProcedureModalities_UserMa~",
                        column: x => x.PerformingPhysicianId,
                        principalTable: "UserManagementPerformingPhysicianEntity",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            #region "对Identity.RelateUser的大小写约束"
            // 添加 Identity.RelateUser.RelateUserType 的约束
            migrationBuilder.Sql(IdentitySeedData.DB_MIGRATION_IdentityRelateUser1);
            // 添加 Identity.RelateUser.UserId 的约束
            migrationBuilder.Sql(IdentitySeedData.DB_MIGRATION_IdentityRelateUser2);
            #endregion

            #region "业务表的大小写约束"
            // 添加 ManagementAreaPhysician.Region 的约束
            migrationBuilder.Sql(m_DB_MIGRATION_ManagementAreaPhysician1);
            // 添加 ManagementArea.Region 的约束
            migrationBuilder.Sql(m_DB_MIGRATION_ManagementArea1);

            // 更新 Gender/Nationality/Ethnicity/Profession/MaritalStatus/EducationLevel 为「大写码表达格式」
            migrationBuilder.Sql(m_DB_MIGRATION_Dict_PatientInfo_V3);
            // The user tables get the same rewrite as the patient tables. Down does not reverse
            // either rewrite, so rolling back leaves the rewritten codes in place.
            migrationBuilder.Sql(m_DB_MIGRATION_Dict_User_V3);
            #endregion
        }

        #region "DB"
        // 添加 ManagementAreaPhysician.Region 的约束
        const string m_DB_MIGRATION_ManagementAreaPhysician1 = @"ALTER TABLE ""ManagementAreaPhysician"" 
                                        DROP CONSTRAINT IF EXISTS ""chk_ManagementAreaPhysician_Realm_upper"",
                                        ADD CONSTRAINT ""chk_ManagementAreaPhysician_Realm_upper"" CHECK (""Realm"" = upper(""Realm""));";
        // 添加 ManagementArea.Region 的约束
        const string m_DB_MIGRATION_ManagementArea1 = @"ALTER TABLE ""ManagementArea"" 
                                        DROP CONSTRAINT IF EXISTS ""chk_ManagementArea_Realm_upper"",
                                        ADD CONSTRAINT ""chk_ManagementArea_Realm_upper"" CHECK (""Realm"" = upper(""Realm""));";

        /// <summary>
        /// Each statement joins the table to a VALUES list of (x, y) pairs and sets Value to y only
        /// where it equals x exactly, so rows matching no pair stay as they are. Running it again
        /// changes nothing more unless some y also appears as an x.
        /// </summary>
        const string m_DB_MIGRATION_Dict_PatientInfo_V3 =
            "UPDATE \"MasterdataPatientInfoGender\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoGender + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataPatientInfoNationality\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoNationality + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataPatientInfoEthnicity\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoEthnicity + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataPatientInfoProfession\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoProfession + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataPatientInfoMaritalStatus\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoMaritalStatus + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataPatientInfoEducationLevel\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataPatientInfoEducationLevel + ") AS s(x, y) WHERE t.\"Value\" = s.x;";

        /// <summary>
        /// Each pair list is concatenated straight into the SQL text. An empty list produces
        /// "VALUES )", which PostgreSQL rejects, and the whole statement fails.
        /// </summary>
        const string m_DB_MIGRATION_Dict_User_V3 =
            "UPDATE \"MasterdataUserGender\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserGender + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataUserNationality\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserNationality + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataUserEthnicity\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserEthnicity + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataUserProfession\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserProfession + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataUserMaritalStatus\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserMaritalStatus + ") AS s(x, y) WHERE t.\"Value\" = s.x;\r\n" +
            "UPDATE \"MasterdataUserEducationLevel\" t SET \"Value\" = s.y FROM (VALUES " + IdentitySeedData.DB_MIGRATION_LOWERCOLUMN_MasterdataUserEducationLevel + ") AS s(x, y) WHERE t.\"Value\" = s.x;";
        #endregion

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // 删除 Identity.RelateUser.RelateUserType 的约束
            migrationBuilder.Sql(@"ALTER TABLE ""AbpIdentityUserRelateType""
                                        DROP CONSTRAINT IF EXISTS ""chk_IdentityRelateUserType_upper"";");
            // 删除 Identity.RelateUser.UserId 的约束
            migrationBuilder.Sql(@"ALTER TABLE ""AbpIdentityUserRelateType""
                                        DROP CONSTRAINT IF EXISTS ""chk_IdentityRelateUserId_upper"";");

            // 删除 ManagementAreaPhysician.Region 的约束
            migrationBuilder.Sql(@"ALTER TABLE ""ManagementAreaPhysician"" 
                                        DROP CONSTRAINT IF EXISTS ""chk_ManagementAreaPhysician_Realm_upper"";");
            // 删除 ManagementArea.Region 的约束
            migrationBuilder.Sql(@"ALTER TABLE ""ManagementArea"" 
                                        DROP CONSTRAINT IF EXISTS ""chk_ManagementArea_Realm_upper"";");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianProcedureModalities");
        }
    }
}
