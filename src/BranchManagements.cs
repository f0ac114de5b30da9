using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(EntityFrameworkCore.ManagementDbContext))]
    [Migration("20240516215111_BranchManagements")]
    public partial class BranchManagements : Migration
    {
    }
}
