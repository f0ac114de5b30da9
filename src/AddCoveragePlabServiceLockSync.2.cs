using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240917204211_AddCoveragePlabServiceLockSync")]
    public partial class AddCoveragePlabServiceLockSync : Migration
    {
    }
}
