using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddCoveragePlanServicesEntity : Migration
    {
    }
}
