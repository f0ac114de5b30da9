using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class MainPriceListCodeUniquePerTenant : Migration
    {
    }
}
