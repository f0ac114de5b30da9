// Stand-ins for the EF Core modules of ABP and its extension libraries that the Management module
// depends on and that NuGet does not serve here, and for the one constant of ABP's Identity that its
// configurations read. Each module is empty: this library calls none of their services.
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity
{
    public static class IdentityUserConsts
    {
        public const int MaxPasswordLength = 128;
    }
}

namespace Volo.Abp.Identity.EntityFrameworkCore
{
    public class AbpIdentityEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.OpenIddict.EntityFrameworkCore
{
    public class AbpOpenIddictEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.PermissionManagement.EntityFrameworkCore
{
    public class AbpPermissionManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.SettingManagement.EntityFrameworkCore
{
    public class AbpSettingManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.BackgroundJobs.EntityFrameworkCore
{
    public class AbpBackgroundJobsEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.AuditLogging.EntityFrameworkCore
{
    public class AbpAuditLoggingEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.FeatureManagement.EntityFrameworkCore
{
    public class AbpFeatureManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace Volo.Abp.TenantManagement.EntityFrameworkCore
{
    public class AbpTenantManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace Dignite.Abp.NotificationCenter.EntityFrameworkCore
{
    public class NotificationCenterEntityFrameworkCoreModule : AbpModule { }
}

namespace EasyAbp.Abp.DynamicPermission.EntityFrameworkCore
{
    public class DynamicPermissionEntityFrameworkCoreModule : AbpModule { }
}

namespace AbpExt.BranchAuthorityManagement.EntityFrameworkCore
{
    public class BranchAuthorityManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace AbpExt.WhatsApp.EntityFrameworkCore
{
    public class WhatsAppManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace AbpExt.FileManagement.EntityFrameworkCore
{
    public class FileManagementEntityFrameworkCoreModule : AbpModule { }
}

namespace AbpExt.TenantIdentityClientConfig.EntityFrameworkCore
{
    public class TenantIdentityClientConfiguratonEntityFrameworkCoreModule : AbpModule { }
}
