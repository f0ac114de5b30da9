using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240826204350_AddDepositToMainPriceList")]
    public partial class AddDepositToMainPriceList : Migration
    {
    }
}
