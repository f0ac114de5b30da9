/*
 * Registers an Entity Framework Core migration for ManagementDbContext under the id in its
 * Migration attribute; its body declares only a parameterless constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240903202512_RenameCoveragePlanServicesEntity")]
    public partial class RenameCoveragePlanServicesEntity : Migration
    {
        /// <summary>
        /// Empty, so creating this migration runs only the base Migration constructor.
        /// </summary>
        public RenameCoveragePlanServicesEntity()
        {
        }
    }
}
