using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Melteria.Management.NotificationConfiguration;

/// <summary>Whether a notification is sent through one handler to one kind of recipient.</summary>
public class NotificationConfigurationEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    public string NotificationName { get; set; }

    public NotificationHandlerType HandlerType { get; set; }

    public UserReferenceType UserReferenceType { get; set; }

    /// <summary>Starts as the column's default, so an entity inserted without setting it is stored enabled.</summary>
    public bool IsEnabled { get; set; } = true;
}
