#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Melteria.Management.Migrations
{
    /// <inheritdoc />
    public partial class HandlePatientUniqeId : Migration
    {
    }
}
