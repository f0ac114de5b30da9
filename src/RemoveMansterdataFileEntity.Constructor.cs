/*
 * Declares an explicit public parameterless constructor for this EF Core migration, adding no work
 * beyond the base Migration constructor.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class RemoveMansterdataFileEntity : Migration
    {
        /// <summary>
        /// EF Core creates migration instances through a public parameterless constructor, so keep
        /// this one public and argument-free.
        /// </summary>
        public RemoveMansterdataFileEntity()
        {
        }
    }
}
