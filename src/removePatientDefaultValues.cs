using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations;

[DbContext(typeof(ManagementDbContext))]
[Migration("20241110001153_removePatientDefaultValues")]
public partial class removePatientDefaultValues : Migration
{
    /// <summary>
    /// Drops the default that addPatientProperties gave IdentityType_IdentityTypeId.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AlterColumn<Guid>(
            name: "IdentityType_IdentityTypeId",
            table: "UserManagementPatientEntity",
            type: "uuid",
            nullable: true,
            oldClrType: typeof(Guid),
            oldType: "uuid",
            oldNullable: true,
            oldDefaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
    }
}
