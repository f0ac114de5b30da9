using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Melteria.Management.LocalizationText;

/// <summary>A localized text: host-level where TenantId is null, else a tenant's own.</summary>
public class LocalizationTextEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    public string ResourceName { get; set; }

    public string CultureName { get; set; }

    public string Key { get; set; }

    public string Value { get; set; }
}
