/*
 * Maps insurer users to the ManagementInsurerUsers table, requiring provider name, user name and
 * name up to 256 characters, with an optional email of the same length.
 */
using Melteria.Management.InsurerUser;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.ObjectExtending;

namespace Melteria.Management.Configurations
{
    internal class InsurerUserEntityConfiguration : IEntityTypeConfiguration<InsurerUserEntity>
    {
        public void Configure(EntityTypeBuilder<InsurerUserEntity> builder)
        {
            builder.ToTable("ManagementInsurerUsers");
            builder.ConfigureByConvention();
            // Adds columns for any extra properties registered on this entity through ABP object
            // extensions.
            builder.ApplyObjectExtensionMappings();

            builder.HasKey(x => x.Id);

            builder.Property(x => x.ProviderName)
                .IsRequired()
                .HasMaxLength(256);

            builder.Property(x => x.UserName)
                .IsRequired()
                .HasMaxLength(256);

            builder.Property(x => x.Name)
                .IsRequired()
                .HasMaxLength(256);

            builder.Property(x => x.Email)
                .HasMaxLength(256);

            // Unique, so each identity user id belongs to at most one insurer user row.
            builder.HasIndex(x => x.IdentityUserId)
                .IsUnique();

            // Non-unique composite index for lookups by tenant and provider together.
            builder.HasIndex(x => new { x.TenantId, x.ProviderId });
        }
    }
}
