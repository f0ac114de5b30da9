/*
 * Maps the branch entity to the ManagementBranches table for EF Core, keyed on Id, with Code and
 * Name as required columns.
 */
using Melteria.Management.Branch;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.ObjectExtending;

namespace Melteria.Management.Configurations
{   
	internal class BranchEntityConfiguration : IEntityTypeConfiguration<BranchEntity>
	{
		public void Configure(EntityTypeBuilder<BranchEntity> builder)
		{
			builder.ToTable("ManagementBranches");

			builder.HasKey(c => c.Id);
			builder.Property(b => b.Code).IsRequired();
			builder.Property(b => b.Name).IsRequired();
			// ABP's convention mapping runs after the explicit key and column rules.
			builder.ConfigureByConvention();
		}
	}
}
