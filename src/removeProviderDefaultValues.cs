namespace Melteria.Management.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20240826234344_removeProviderDefaultValues")]
    public partial class removeProviderDefaultValues : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
