using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AuditLogging.EntityFrameworkCore;
using Volo.Abp.BackgroundJobs.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.PostgreSql;
using Volo.Abp.FeatureManagement.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Volo.Abp.OpenIddict.EntityFrameworkCore;
using Volo.Abp.PermissionManagement.EntityFrameworkCore;
using Volo.Abp.SettingManagement.EntityFrameworkCore;
using Volo.Abp.TenantManagement.EntityFrameworkCore;
using Dignite.Abp.NotificationCenter.EntityFrameworkCore;
using AbpExt.BranchAuthorityManagement.EntityFrameworkCore;
using AbpExt.WhatsApp.EntityFrameworkCore;
using AbpExt.FileManagement.EntityFrameworkCore;
using EasyAbp.Abp.DynamicPermission.EntityFrameworkCore;
using Melteria.UserManagement.EntityFrameworkCore;
using Melteria.Masterdata.EntityFrameworkCore;
using AbpExt.TenantIdentityClientConfig.EntityFrameworkCore;
using Winton.Extensions.Configuration.Consul;
using Consul;
using Microsoft.Extensions.Configuration.Memory;
using System.Linq;
using Melteria.Management.CustomRepositories;
using Melteria.Management.NotificationConfiguration;
using Melteria.Management.Platform;

namespace Melteria.Management.EntityFrameworkCore;

[DependsOn(
    typeof(ManagementDomainModule),
    typeof(AbpEntityFrameworkCorePostgreSqlModule),
    typeof(ManagementSharedEntityFrameworkCoreModule),
    typeof(AbpIdentityEntityFrameworkCoreModule),
    typeof(AbpOpenIddictEntityFrameworkCoreModule),
    typeof(AbpPermissionManagementEntityFrameworkCoreModule),
    typeof(AbpSettingManagementEntityFrameworkCoreModule),
    typeof(AbpBackgroundJobsEntityFrameworkCoreModule),
    typeof(AbpAuditLoggingEntityFrameworkCoreModule),
    typeof(AbpFeatureManagementEntityFrameworkCoreModule),
    typeof(AbpTenantManagementEntityFrameworkCoreModule),
    typeof(UserManagmentEntityFrameworkCoreModule),
    typeof(NotificationCenterEntityFrameworkCoreModule),
    typeof(BranchAuthorityManagementEntityFrameworkCoreModule),
    typeof(WhatsAppManagementEntityFrameworkCoreModule),
    typeof(FileManagementEntityFrameworkCoreModule),
    typeof(DynamicPermissionEntityFrameworkCoreModule),
    typeof(MasterdataEntityFrameworkCoreModule),
    typeof(TenantIdentityClientConfiguratonEntityFrameworkCoreModule)
)]
public class ManagementEntityFrameworkCoreModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
#if DEBUG
		var configuration = context.Services.GetConfiguration();
		var managementServiceSection = configuration.GetSection("Services")
																						.GetSection("ManagementService");

		if ("true".Equals(managementServiceSection.GetSection("UseConsul").Value,
											StringComparison.CurrentCultureIgnoreCase))
		{

			var client = new ConsulClient(consulConfig =>
			{
				consulConfig.Address = new Uri(managementServiceSection.GetSection("ConsulUri").Value);
			}, null);


			IConfigurationRoot configRoot = null;

			context.Services.AddSingleton<IConfigurationRoot>(provider =>
			{
				if (configRoot != null)
				{
					return configRoot;
				}
				var configurationBuilder = new ConfigurationBuilder();
				configurationBuilder.AddInMemoryCollection(provider.GetRequiredService<IConfiguration>()
							.AsEnumerable());
				configurationBuilder
							.AddConsul(
											"Melteria.Management/appsettings.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.
							AddConsul(
											"Melteria.Management/appsettings.Development.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.AddConsul(
											"Melteria.PublicWebSite/appsettings.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.
							AddConsul(
											"Melteria.PublicWebSite/appsettings.Development.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.AddConsul(
											"Melteria.AuthServer/appsettings.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.
							AddConsul(
											"Melteria.AuthServer/appsettings.Development.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.AddConsul(
											"Melteria.Service.Masterdata/appsettings.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.
							AddConsul(
											"Melteria.Service.Masterdata/appsettings.Development.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.AddConsul(
											"Melteria.Manager.Web/appsettings.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configurationBuilder.
							AddConsul(
											"Melteria.Manager.Web/appsettings.Production.json",
											client, options =>
											{

												options.Optional = true;
												options.ReloadOnChange = true;
											});
				configRoot = configurationBuilder
							.Build();
				return configRoot;

			});
		}


#endif
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<ManagementDbContext>(options =>
        {
            options.AddRepository<PlatformUserEntity, PlatformUserRepository>();
            options.AddRepository<NotificationConfigurationEntity, NotificationConfigurationRepository>();
        });

        Configure<AbpDbContextOptions>(options => options.UseNpgsql());
    }
}
