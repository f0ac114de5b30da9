using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261001022904_BackfillCoveragePlanServiceSecondaryLanguageName")]
    public partial class BackfillCoveragePlanServiceSecondaryLanguageName : Migration
    {
    }
}
