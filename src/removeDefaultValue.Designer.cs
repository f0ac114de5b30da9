#pragma warning disable 1591

namespace Melteria.Management.Migrations
{
    public partial class removeDefaultValue
    {
    }
}
