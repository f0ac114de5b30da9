/*
 * Reads notification configuration rows from the management database on top of ABP's Entity
 * Framework Core repository base. Each query gets the entity set from GetDbSetAsync and filters it
 * by notification name, and where asked also by enabled flag, handler type and user reference
 * type. The caller's token goes through GetCancellationToken before the query runs. No method here
 * writes data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melteria.Management.EntityFrameworkCore;
using Melteria.Management.NotificationConfiguration;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Melteria.Management.CustomRepositories;

public class NotificationConfigurationRepository : EfCoreRepository<ManagementDbContext, NotificationConfigurationEntity, Guid>,
    INotificationConfigurationRepository
{
    public NotificationConfigurationRepository(IDbContextProvider<ManagementDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    public async Task<List<NotificationConfigurationEntity>> GetListByNotificationNameAsync(
        string notificationName,
        CancellationToken cancellationToken = default)
    {
        return await (await GetDbSetAsync())
            .Where(x => x.NotificationName == notificationName)
            .ToListAsync(GetCancellationToken(cancellationToken));
    }

    /// <summary>
    /// Unlike GetListByNotificationNameAsync, rows whose IsEnabled is false are left out. If
    /// nothing matches, the result is an empty list.
    /// </summary>
    public async Task<List<NotificationConfigurationEntity>> GetAllEnabledByNotificationNameAsync(
        string notificationName,
        CancellationToken cancellationToken = default)
    {
        return await (await GetDbSetAsync())
            .Where(x => x.NotificationName == notificationName && x.IsEnabled)
            .ToListAsync(GetCancellationToken(cancellationToken));
    }

    /// <summary>
    /// Returns the first row that matches all three keys, or null if none does. No OrderBy is
    /// applied, so if several rows match, the database decides which one comes back.
    /// </summary>
    public async Task<NotificationConfigurationEntity> FindAsync(
        string notificationName,
        NotificationHandlerType handlerType,
        UserReferenceType userReferenceType,
        CancellationToken cancellationToken = default)
    {
        return await (await GetDbSetAsync())
            .FirstOrDefaultAsync(
                x => x.NotificationName == notificationName &&
                     x.HandlerType == handlerType &&
                     x.UserReferenceType == userReferenceType,
                GetCancellationToken(cancellationToken)
                );
    }

    /// <summary>
    /// Loads every row, with no filter or paging.
    /// </summary>
    public async Task<List<NotificationConfigurationEntity>> GetAllAsync(
        CancellationToken cancellationToken = default)
    {
        return await (await GetDbSetAsync()).ToListAsync(GetCancellationToken(cancellationToken));
    }
}
