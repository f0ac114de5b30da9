using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable SA1202 // Elements should be ordered by access
namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class addPerformingPhysicianSalaryCalculations : Migration
    {
    }
}
