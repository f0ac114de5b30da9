/*
 * Maps localized text values to ManagementLocalizationTexts, where each row holds the value for
 * one resource, culture and key. Uniqueness is split across two filtered unique indexes: one over
 * host rows with a null TenantId, and one over tenant rows that includes TenantId. Both filters
 * skip soft-deleted rows, so deleting an entry does not block adding the same key again. The
 * filter text quotes column names and compares against a boolean literal, so it is written in the
 * target database's SQL dialect.
 */
using System;
using Melteria.Management.LocalizationText;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Melteria.Management.Configurations
{
    internal class LocalizationTextEntityConfiguration : IEntityTypeConfiguration<LocalizationTextEntity>
    {
        public void Configure(EntityTypeBuilder<LocalizationTextEntity> builder)
        {
            builder.ToTable("ManagementLocalizationTexts");

            // Primary key
            builder.HasKey(c => c.Id);

            builder.Property(c => c.ResourceName)
                .IsRequired()
                .HasMaxLength(128);

            builder.Property(c => c.CultureName)
                .IsRequired()
                .HasMaxLength(32);

            builder.Property(c => c.Key)
                .IsRequired()
                .HasMaxLength(256);

            // Value is required and capped at 4096 characters, so an empty translation is stored
            // as an empty string, not null.
            builder.Property(c => c.Value)
                .IsRequired()
                .HasMaxLength(4096);

            // Index for runtime lookup (host-level)
            builder.HasIndex(c => new { c.ResourceName, c.CultureName, c.Key })
                .IsUnique()
                .HasFilter("\"TenantId\" IS NULL AND \"IsDeleted\" = false");

            // Index for runtime lookup (tenant-specific)
            builder.HasIndex(c => new { c.TenantId, c.ResourceName, c.CultureName, c.Key })
                .IsUnique()
                .HasFilter("\"TenantId\" IS NOT NULL AND \"IsDeleted\" = false");

            builder.ConfigureByConvention();
        }
    }
}
