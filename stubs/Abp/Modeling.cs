// Stand-in for ABP's EF Core model conventions (Volo.Abp.EntityFrameworkCore.Modeling and the object
// extension mapping), which NuGet does not serve here.
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Maps the members that the entity's ABP base types give it: extra properties as a JSON text
        /// column, the concurrency stamp as a 40-character concurrency token and IsDeleted with a false
        /// default. Audit columns and TenantId keep EF Core's own mapping of their properties.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            var type = b.Metadata.ClrType;

            if (typeof(IHasExtraProperties).IsAssignableFrom(type))
            {
                b.Property<ExtraPropertyDictionary>(nameof(IHasExtraProperties.ExtraProperties))
                    .HasConversion(
                        d => JsonSerializer.Serialize(d, (JsonSerializerOptions)null),
                        s => JsonSerializer.Deserialize<ExtraPropertyDictionary>(s, (JsonSerializerOptions)null))
                    .IsRequired();
            }

            if (typeof(IHasConcurrencyStamp).IsAssignableFrom(type))
            {
                b.Property(nameof(IHasConcurrencyStamp.ConcurrencyStamp))
                    .IsConcurrencyToken()
                    .HasMaxLength(40)
                    .IsRequired();
            }

            if (typeof(ISoftDelete).IsAssignableFrom(type))
            {
                b.Property(nameof(ISoftDelete.IsDeleted)).HasDefaultValue(false);
            }
        }
    }
}

namespace Volo.Abp.ObjectExtending
{
    public static class ObjectExtensionEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Maps the extension properties registered for the entity. This library registers none, so
        /// there is nothing to add to the entity's mapping.
        /// </summary>
        public static void ApplyObjectExtensionMappings(this EntityTypeBuilder b)
        {
        }
    }
}
