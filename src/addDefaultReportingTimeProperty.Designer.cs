#pragma warning disable 1591
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Npgsql.EntityFrameworkCore.PostgreSQL.Storage.ValueConversion;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class addDefaultReportingTimeProperty : Migration
    {
    }
}
