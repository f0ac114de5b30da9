using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240903174740_AddCoveragePlanServicesEntity")]
    public partial class AddCoveragePlanServicesEntity : Migration
    {
    }
}
