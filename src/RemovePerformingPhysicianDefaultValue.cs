using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241223180746_RemovePerformingPhysicianDefaultValue")]
    public partial class RemovePerformingPhysicianDefaultValue : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection through a public parameterless constructor, so
        /// this must stay without parameters.
        /// </summary>
        public RemovePerformingPhysicianDefaultValue()
        {
        }
    }
}
