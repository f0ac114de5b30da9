using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddInBoxOutBox : Migration
    {
    }
}
