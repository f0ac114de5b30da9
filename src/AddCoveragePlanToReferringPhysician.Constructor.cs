/*
 * Gives this partial Entity Framework Core migration class an explicit public parameterless
 * constructor with an empty body.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddCoveragePlanToReferringPhysician : Migration
    {
        /// <summary>
        /// Construction does only what the base Migration constructor does, because this
        /// constructor adds no setup of its own.
        /// </summary>
        public AddCoveragePlanToReferringPhysician()
        {
        }
    }
}
