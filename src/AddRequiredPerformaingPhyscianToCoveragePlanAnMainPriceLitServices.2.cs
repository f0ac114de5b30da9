using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddRequiredPerformaingPhyscianToCoveragePlanAnMainPriceLitServices : Migration
    {
    }
}
