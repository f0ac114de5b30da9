/*
 * Repository of notification configurations: besides the generic insert, update and find by id, it
 * declares reads by notification name, a lookup by name, handler type and recipient kind together,
 * and GetAllAsync, each with an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Melteria.Management.NotificationConfiguration;

public interface INotificationConfigurationRepository : IRepository<NotificationConfigurationEntity, Guid>
{
    Task<List<NotificationConfigurationEntity>> GetListByNotificationNameAsync(
        string notificationName,
        CancellationToken cancellationToken = default);

    Task<List<NotificationConfigurationEntity>> GetAllEnabledByNotificationNameAsync(
        string notificationName,
        CancellationToken cancellationToken = default);

    Task<NotificationConfigurationEntity> FindAsync(
        string notificationName,
        NotificationHandlerType handlerType,
        UserReferenceType userReferenceType,
        CancellationToken cancellationToken = default);

    Task<List<NotificationConfigurationEntity>> GetAllAsync(CancellationToken cancellationToken = default);
}
