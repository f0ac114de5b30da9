using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250324010628_addIsIncreaseToCoveragePlanServiceMainPriceListValueObject")]
    public partial class addIsIncreaseToCoveragePlanServiceMainPriceListValueObject : Migration
    {
    }
}
