using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations;

[DbContext(typeof(ManagementDbContext))]
[Migration("20241224232954_CoveragePlan_Add_AllowOverrideCoveragePercentageOnRegistration")]
public partial class CoveragePlan_Add_AllowOverrideCoveragePercentageOnRegistration : Migration
{
}
