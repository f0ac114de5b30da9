// Stand-in for ABP's repositories (Volo.Abp.Ddd.Domain and Volo.Abp.EntityFrameworkCore), which NuGet
// does not serve here: the calls this library's repositories and their callers make.
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
        where TEntity : class
    {
        Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default);

        Task<TEntity> UpdateAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default);

        /// <summary>Gives the entity with the id, or null where there is none.</summary>
        Task<TEntity> FindAsync(TKey id, CancellationToken cancellationToken = default);
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
        where TDbContext : DbContext
        where TEntity : class
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        protected Task<TDbContext> GetDbContextAsync() => _dbContextProvider.GetDbContextAsync();

        protected async Task<DbSet<TEntity>> GetDbSetAsync() => (await GetDbContextAsync()).Set<TEntity>();

        /// <summary>
        /// Gives back the token passed in, so a default token stays none; ABP's repository instead
        /// falls back to the token of its cancellation token provider.
        /// </summary>
        protected CancellationToken GetCancellationToken(CancellationToken preferredValue = default) => preferredValue;

        /// <summary>
        /// This stub adds the entity as given, unlike ABP, which first fills an empty Guid Id from
        /// its GUID generator.
        /// </summary>
        public async Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default)
        {
            var dbContext = await GetDbContextAsync();
            dbContext.Add(entity);
            await SaveIfAsync(dbContext, autoSave, cancellationToken);
            return entity;
        }

        public async Task<TEntity> UpdateAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default)
        {
            var dbContext = await GetDbContextAsync();
            dbContext.Update(entity);
            await SaveIfAsync(dbContext, autoSave, cancellationToken);
            return entity;
        }

        public async Task<TEntity> FindAsync(TKey id, CancellationToken cancellationToken = default)
        {
            return await (await GetDbSetAsync()).FindAsync(new object[] { id }, GetCancellationToken(cancellationToken));
        }

        private async Task SaveIfAsync(TDbContext dbContext, bool autoSave, CancellationToken cancellationToken)
        {
            if (autoSave)
            {
                await dbContext.SaveChangesAsync(GetCancellationToken(cancellationToken));
            }
        }
    }
}
