using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

[DbContext(typeof(ManagementDbContext))]
[Migration("20241028212126_RemoveProviderSuspendedPropertiesDefaultValues")]
public partial class RemoveProviderSuspendedPropertiesDefaultValues : Migration
{
    /// <summary>
    /// Drops the defaults that AddReferringPhysicianPropperties gave the new referring physician
    /// columns to fill the rows that existed then.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AlterColumn<bool>(
            name: "MarkPatientsAsVip",
            table: "UserManagementReferringPhysicianEntity",
            type: "boolean",
            nullable: false,
            oldClrType: typeof(bool),
            oldType: "boolean",
            oldDefaultValue: false);

        migrationBuilder.AlterColumn<byte>(
            name: "PatientPriority",
            table: "UserManagementReferringPhysicianEntity",
            type: "smallint",
            nullable: false,
            oldClrType: typeof(byte),
            oldType: "smallint",
            oldDefaultValue: (byte)0);

        migrationBuilder.AlterColumn<bool>(
            name: "PortalLoginAccess",
            table: "UserManagementReferringPhysicianEntity",
            type: "boolean",
            nullable: false,
            oldClrType: typeof(bool),
            oldType: "boolean",
            oldDefaultValue: false);

        migrationBuilder.AlterColumn<bool>(
            name: "SkipNotification",
            table: "UserManagementReferringPhysicianEntity",
            type: "boolean",
            nullable: false,
            oldClrType: typeof(bool),
            oldType: "boolean",
            oldDefaultValue: false);

        migrationBuilder.AlterColumn<Guid>(
            name: "StateId",
            table: "UserManagementReferringPhysicianEntity",
            type: "uuid",
            nullable: false,
            oldClrType: typeof(Guid),
            oldType: "uuid",
            oldDefaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
    }
}
