using Volo.Abp.Modularity;

namespace Melteria.Management;

/// <summary>The Management service's domain module; this library needs nothing of it but its place.</summary>
public class ManagementDomainModule : AbpModule
{
}
