/*
 * Repository of platform users that adds no members to the generic repository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Melteria.Management.Platform;

public interface IPlatformUserRepository : IRepository<PlatformUserEntity, Guid>
{
}
