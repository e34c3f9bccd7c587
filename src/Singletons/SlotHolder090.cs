// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder090
    {
        public static string Get() { return string.Empty; }
    }
}
