#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class addCancelReasonEntity : Migration
    {

#nullable disable

    }
}
