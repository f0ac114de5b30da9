using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class CoveragePlan_ForceUseOfProviderServiceCode : Migration
    {
    }
}
