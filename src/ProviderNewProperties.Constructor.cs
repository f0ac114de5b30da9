/*
 * Declares the empty parameterless constructor of the migration class, whose schema steps sit in
 * its other partial declaration.
 */
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class ProviderNewProperties : Migration
    {
        public ProviderNewProperties()
        {
        }
    }
}
