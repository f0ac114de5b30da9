/*
 * An insurer user: the identity user it links to, the provider it belongs to by id and name, and
 * its own user name, name and email, kept per tenant through TenantId.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Melteria.Management.InsurerUser;

public class InsurerUserEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>The identity user that signs in as this insurer user.</summary>
    public Guid IdentityUserId { get; set; }

    public Guid ProviderId { get; set; }

    public string ProviderName { get; set; }

    public string UserName { get; set; }

    public string Name { get; set; }

    public string Email { get; set; }
}
