using EasyAbp.Abp.DynamicPermission;
using Melteria.Management.EntityFrameworkCore;
using Melteria.UserManagement.DynamicPermission;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240807015207_RemoveRoomDefaultValues")]
    public partial class RemoveRoomDefaultValues : Migration
    {
    }
}
