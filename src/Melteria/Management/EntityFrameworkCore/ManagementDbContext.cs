/*
 * EF Core context for the Management entities: after the base class's own model setup, its model
 * takes every entity configuration found in the assembly that holds this context.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Melteria.Management.EntityFrameworkCore;

public class ManagementDbContext : AbpDbContext<ManagementDbContext>
{
    public ManagementDbContext(DbContextOptions<ManagementDbContext> options)
        : base(options)
    {
    }

    /// <summary>Applies the entity configurations in Melteria.Management.Configurations.</summary>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);
        builder.ApplyConfigurationsFromAssembly(typeof(ManagementDbContext).Assembly);
    }
}
