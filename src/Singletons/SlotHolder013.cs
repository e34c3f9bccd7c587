// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder013
    {
        public static bool IsEmpty(string a0) { return string.IsNullOrEmpty(a0); }
    }
}
