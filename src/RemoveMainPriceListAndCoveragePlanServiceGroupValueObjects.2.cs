using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240925032245_RemoveMainPriceListAndCoveragePlanServiceGroupValueObjects")]
    public partial class RemoveMainPriceListAndCoveragePlanServiceGroupValueObjects : Migration
    {
    }
}
