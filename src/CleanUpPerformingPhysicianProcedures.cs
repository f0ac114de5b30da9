#nullable disable

using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class CleanUpPerformingPhysicianProcedures : Migration
    {
    }
}
