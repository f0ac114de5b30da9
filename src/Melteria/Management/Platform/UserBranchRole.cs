using System;

namespace Melteria.Management.Platform;

/// <summary>A role that a platform user holds in one branch; owned by its PlatformUserEntity.</summary>
public class UserBranchRole
{
    public Guid PlatformUserId { get; set; }

    public Guid BranchId { get; set; }

    public string BranchName { get; set; }

    public Guid UserId { get; set; }

    public Guid RoleId { get; set; }

    public bool Active { get; set; }
}
