using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Migration("20250430215945_addRefundEntity")]
    public partial class addRefundEntity : Migration
    {
    }
}
