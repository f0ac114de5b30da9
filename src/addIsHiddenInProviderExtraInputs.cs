using Microsoft.EntityFrameworkCore.Metadata;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    public partial class addIsHiddenInProviderExtraInputs : Migration
    {
    }
}
