using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class CovragePlanService_ProviderServiceCode : Migration
    {
    }
}
