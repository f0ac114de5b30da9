/*
 * A branch record, a code and a name, on ABP's full-audited aggregate root.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Melteria.Management.Branch;

public class BranchEntity : FullAuditedAggregateRoot<Guid>
{
    public string Code { get; set; }

    public string Name { get; set; }
}
