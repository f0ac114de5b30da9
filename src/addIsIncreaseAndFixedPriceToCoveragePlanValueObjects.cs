using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class addIsIncreaseAndFixedPriceToCoveragePlanValueObjects : Migration
    {
    }
}
