using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250109011606_convertExtraInputDDLOptionsToEntity")]
    public partial class convertExtraInputDDLOptionsToEntity : Migration
    {
    }
}
