using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250124234958_AddGenderAndPatientWeightToModalityService")]
    public partial class AddGenderAndPatientWeightToModalityService : Migration
    {
    }
}
