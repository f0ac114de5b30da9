using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261006033337_MakeCoveragePlanNotificationSkippedNullable")]
    /// <inheritdoc />
    public partial class MakeCoveragePlanNotificationSkippedNullable : Migration
    {
    }
}
