/*
 * An Entity Framework Core migration for ManagementDbContext that strips the default value from
 * two nullable text columns of UserManagementPerformingPhysicianEntity.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241223180746_RemovePerformingPhysicianDefaultValue")]
    public partial class RemovePerformingPhysicianDefaultValue : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Only the parameterless constructor exists, which lets Entity Framework Core create the
        /// migration when it applies it.
        /// </summary>
        public RemovePerformingPhysicianDefaultValue()
        {
        }

        /// <summary>
        /// Drops the defaults that RemovePerformingPhysicianComission gave Email and UserName.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new definition gives no defaultValue, so only the default goes. Type and
            // nullability stay the same, existing rows keep their values, and inserts that omit
            // Email now store null. The old* arguments describe the prior column for the provider.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "UserManagementPerformingPhysicianEntity",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldDefaultValue: "");

            // This is the same change for UserName. The two calls are independent, so their order
            // does not matter.
            migrationBuilder.AlterColumn<string>(
                name: "UserName",
                table: "UserManagementPerformingPhysicianEntity",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldDefaultValue: "");
        }
    }
}
