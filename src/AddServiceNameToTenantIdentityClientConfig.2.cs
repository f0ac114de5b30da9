using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20260223015615_AddServiceNameToTenantIdentityClientConfig")]
    public partial class AddServiceNameToTenantIdentityClientConfig : Migration { }
}
