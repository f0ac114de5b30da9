#nullable disable

namespace Melteria.Management.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260926172156_AssignMissingPortalUserRoles")]
    public partial class AssignMissingPortalUserRoles : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
