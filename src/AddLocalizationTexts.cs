using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class AddLocalizationTexts : Migration
    {
    }
}
