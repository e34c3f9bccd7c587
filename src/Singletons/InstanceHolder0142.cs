// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0142
    {
    }
}
