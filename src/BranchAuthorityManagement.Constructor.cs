using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class BranchAuthorityManagement
        : Migration
    {
        public BranchAuthorityManagement()
        {
        }
    }
}
