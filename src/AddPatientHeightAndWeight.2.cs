using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20241111001728_AddPatientHeightAndWeight")]
    public partial class AddPatientHeightAndWeight : Migration
    {
    }
}
