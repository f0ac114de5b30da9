using Volo.Abp.Modularity;

namespace Melteria.Masterdata.EntityFrameworkCore;

/// <summary>The Masterdata service's EF Core module; this library needs nothing of it but its place.</summary>
public class MasterdataEntityFrameworkCoreModule : AbpModule
{
}
