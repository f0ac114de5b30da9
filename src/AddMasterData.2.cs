using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240726224324_AddMasterData")]
    public partial class AddMasterData : Migration
    {
    }
}
