using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    public partial class PRoviderProviderClaimsPortalURLOptional : Migration
    {
    }
}
