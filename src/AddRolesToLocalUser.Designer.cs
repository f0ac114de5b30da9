using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Melteria.Management;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class AddRolesToLocalUser : Migration
    {
    }
}
