#nullable disable

using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260722191240_CleanUpPerformingPhysicianProcedures")]
    public partial class CleanUpPerformingPhysicianProcedures : Migration
    {
    }
}
