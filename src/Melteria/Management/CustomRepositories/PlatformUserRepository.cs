/*
 * Gives EF Core access to platform users through ABP's generic repository over
 * ManagementDbContext, keyed by Guid.
 */
using Melteria.Management.EntityFrameworkCore;
using Melteria.Management.Platform;
using Microsoft.EntityFrameworkCore;
using System;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;


namespace Melteria.Management.CustomRepositories
{
    public class PlatformUserRepository : EfCoreRepository<ManagementDbContext, PlatformUserEntity, Guid>, IPlatformUserRepository
    {
        /// <summary>
        /// Adds nothing to the base repository; the provider supplies the context.
        /// </summary>
        public PlatformUserRepository(IDbContextProvider<ManagementDbContext> dbContextProvider) : base(dbContextProvider)
        {

        }
    }
}
