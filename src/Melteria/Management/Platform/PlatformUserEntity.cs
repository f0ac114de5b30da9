/*
 * A platform user with its identity user id, sign-in and contact details, and its branch roles in
 * a list that starts empty, so roles can be added straight away.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Domain.Entities.Auditing;

namespace Melteria.Management.Platform;

public class PlatformUserEntity : FullAuditedAggregateRoot<Guid>
{
    /// <summary>The identity user this platform user stands for.</summary>
    public Guid UserId { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string PhoneNumber { get; set; }

    public string Password { get; set; }

    public List<UserBranchRole> UserBranchRoles { get; set; } = new();
}
