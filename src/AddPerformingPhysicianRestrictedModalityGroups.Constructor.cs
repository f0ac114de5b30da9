/*
 * Declares an empty public parameterless constructor for this partial migration class.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddPerformingPhysicianRestrictedModalityGroups : Migration
    {
        /// <summary>
        /// The body is empty, so only the base Migration constructor runs.
        /// </summary>
        public AddPerformingPhysicianRestrictedModalityGroups()
        {
        }
    }
}
