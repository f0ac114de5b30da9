using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Volo.Abp.Data;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20261012012108_AddInsurerUsers")]
    public partial class AddInsurerUsers : Migration
    {
    }
}
