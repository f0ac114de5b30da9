using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
#nullable disable

namespace Melteria.Management.Migrations;

/// <inheritdoc />
[DbContext(typeof(ManagementDbContext))]
[Migration("20240516225200_BranchEntity")]
public partial class BranchEntity : Migration
{

}
