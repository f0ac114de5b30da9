using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class removeUniquePlatformId : Migration
    {
    }
}
