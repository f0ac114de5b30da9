/*
 * Maps notification configurations to ManagementNotificationConfigurations, storing a notification
 * name of up to 256 characters, a handler type, a user reference type and an enabled flag.
 */
using Melteria.Management.NotificationConfiguration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Melteria.Management.Configurations
{
    internal class NotificationConfigurationEntityConfiguration : IEntityTypeConfiguration<NotificationConfigurationEntity>
    {
        public void Configure(EntityTypeBuilder<NotificationConfigurationEntity> builder)
        {
            builder.ToTable("ManagementNotificationConfigurations");

            builder.HasKey(c => c.Id);

            builder.Property(c => c.NotificationName).IsRequired().HasMaxLength(256);
            builder.Property(c => c.HandlerType).IsRequired();
            builder.Property(c => c.UserReferenceType).IsRequired();
            // The database supplies true for this flag when an insert does not set it.
            builder.Property(c => c.IsEnabled).IsRequired().HasDefaultValue(true);
            // Each tenant can hold only one row for a given notification name, handler type and
            // user reference type.
            builder.HasIndex(c => new { c.TenantId, c.NotificationName, c.HandlerType, c.UserReferenceType }).IsUnique();
            builder.ConfigureByConvention();

        }
    }
}
