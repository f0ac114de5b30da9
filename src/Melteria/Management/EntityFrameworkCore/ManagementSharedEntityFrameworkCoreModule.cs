using Volo.Abp.Modularity;

namespace Melteria.Management.EntityFrameworkCore;

/// <summary>The platform's shared EF Core module; this library needs nothing of it but its place.</summary>
public class ManagementSharedEntityFrameworkCoreModule : AbpModule
{
}
