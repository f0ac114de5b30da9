using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations;

[DbContext(typeof(ManagementDbContext))]
[Migration("20241110001153_removePatientDefaultValues")]
public partial class removePatientDefaultValues : Migration
{
}
