using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250213022112_removeCoveragePlanServiceDefaultReportingTimeDefaultValue")]
    public partial class removeCoveragePlanServiceDefaultReportingTimeDefaultValue : Migration
    {
    }
}
