using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class UpdateToAbp82AndAddWhatsApp : Migration
    {
    }
}
