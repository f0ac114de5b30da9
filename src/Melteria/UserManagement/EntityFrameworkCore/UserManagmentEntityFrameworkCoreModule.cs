using Volo.Abp.Modularity;

namespace Melteria.UserManagement.EntityFrameworkCore;

/// <summary>The UserManagement service's EF Core module; this library needs nothing of it but its place.</summary>
public class UserManagmentEntityFrameworkCoreModule : AbpModule
{
}
