using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250113201315_removeProviderObligatorinessDefaultValue")]
    public partial class removeProviderObligatorinessDefaultValue : Migration
    {
    }
}
