// Stand-in for ABP's DDD entity base classes and the interfaces that ConfigureByConvention reads
// (Volo.Abp.Ddd.Domain, Volo.Abp.Data, Volo.Abp.MultiTenancy), which NuGet does not serve here.
// ISoftDelete comes from Volo.Abp.Core.
using System;
using System.Collections.Generic;

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        ExtraPropertyDictionary ExtraProperties { get; }
    }

    public class ExtraPropertyDictionary : Dictionary<string, object>
    {
    }
}

namespace Volo.Abp.Domain.Entities
{
    using Volo.Abp.Data;

    public interface IHasConcurrencyStamp
    {
        string ConcurrencyStamp { get; set; }
    }

    public abstract class Entity<TKey>
    {
        public virtual TKey Id { get; protected set; }
    }

    /// <summary>
    /// ABP's AggregateRoot also collects local and distributed domain events; this stub has
    /// neither.
    /// </summary>
    public abstract class AggregateRoot<TKey> : Entity<TKey>, IHasExtraProperties, IHasConcurrencyStamp
    {
        public virtual ExtraPropertyDictionary ExtraProperties { get; protected set; } = new();

        public virtual string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    /// <summary>
    /// This stub implements ISoftDelete alone, not the audit interfaces (IFullAuditedObject) that
    /// ABP's class implements.
    /// </summary>
    public abstract class FullAuditedAggregateRoot<TKey> : AggregateRoot<TKey>, ISoftDelete
    {
        public virtual DateTime CreationTime { get; protected set; }

        public virtual Guid? CreatorId { get; protected set; }

        public virtual DateTime? LastModificationTime { get; set; }

        public virtual Guid? LastModifierId { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual Guid? DeleterId { get; set; }

        public virtual DateTime? DeletionTime { get; set; }
    }
}
