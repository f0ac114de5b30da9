using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240628122920_addUserManagement")]
    public partial class addUserManagement : Migration
    {
        /// <summary>
        /// Undoes the migration. It drops the contact info and search cluster tables before the
        /// patient and physician tables they are named after, so any foreign key pointing into
        /// those tables is removed first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "UserManagementPatientContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPatientSearchClusterEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianSearchClusterEntity");

            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianContactInfoEntity");

            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianSearchClusterEntity");

            migrationBuilder.DropTable(
                name: "UserManagementUserStorageEntity");

            // Parent tables come after all the tables that may reference them.
            migrationBuilder.DropTable(
                name: "UserManagementPatientEntity");

            migrationBuilder.DropTable(
                name: "UserManagementPerformingPhysicianEntity");

            migrationBuilder.DropTable(
                name: "UserManagementReferringPhysicianEntity");

            // The sequence is dropped last, after every table whose column default might draw from
            // it.
            migrationBuilder.DropSequence(
                name: "CodeSequence");
        }
    }
}
