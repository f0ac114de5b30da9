// Stand-in for ABP's EF Core integration (Volo.Abp.EntityFrameworkCore and its PostgreSQL module),
// which NuGet does not serve here: the DbContext base, the context provider, the registration the
// module calls and the options that point a context at PostgreSQL.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.EntityFrameworkCore
{
    public abstract class AbpDbContext<TDbContext> : DbContext
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext>
        where TDbContext : DbContext
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>Hands out the context of the current DI scope.</summary>
    public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
        where TDbContext : DbContext
    {
        private readonly TDbContext _dbContext;

        public DbContextProvider(TDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public Task<TDbContext> GetDbContextAsync() => Task.FromResult(_dbContext);
    }

    public class AbpDbContextOptions
    {
        internal Action<DbContextOptionsBuilder, string> Configure { get; private set; }

        public void UseNpgsql()
        {
            Configure = (builder, connectionString) => builder.UseNpgsql(connectionString);
        }
    }

    public class AbpDbContextRegistrationOptions
    {
        internal List<Type> Repositories { get; } = new();

        /// <summary>Registers the repository class as each of the interfaces it implements.</summary>
        public void AddRepository<TEntity, TRepository>()
        {
            Repositories.Add(typeof(TRepository));
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.PostgreSql
{
    using Volo.Abp.Modularity;

    public class AbpEntityFrameworkCorePostgreSqlModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // The migrations store DateTime as "timestamp without time zone", Npgsql's legacy mapping.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the context with the database that AbpDbContextOptions names, on the
        /// configuration's ConnectionStrings:Default, and the repositories that the options list.
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(
            this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder = null)
            where TDbContext : DbContext
        {
            var options = new AbpDbContextRegistrationOptions();
            optionsBuilder?.Invoke(options);

            services.AddDbContext<TDbContext>((provider, builder) =>
                provider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configure(
                    builder,
                    provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

            foreach (var repository in options.Repositories)
            {
                foreach (var serviceType in repository.GetInterfaces())
                {
                    services.AddTransient(serviceType, repository);
                }
            }

            return services;
        }
    }
}
