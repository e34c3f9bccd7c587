// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0492
    {
        public static System.Text.StringBuilder Append(System.Text.StringBuilder a0, string a1) { return a0.Append(a1); }
    }
}
