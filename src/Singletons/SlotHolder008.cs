// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder008
    {
        public static System.Text.StringBuilder Create() { return new System.Text.StringBuilder(); }
    }
}
