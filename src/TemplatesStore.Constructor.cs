/*
 * Gives the TemplatesStore Entity Framework Core migration an explicit public parameterless
 * constructor that adds nothing beyond the base Migration setup.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class TemplatesStore : Migration
    {
        /// <summary>
        /// EF Core creates migration classes by reflection, which needs a public parameterless
        /// constructor; the empty body keeps only the base construction.
        /// </summary>
        public TemplatesStore()
        {
        }
    }
}
