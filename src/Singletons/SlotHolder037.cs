// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder037
    {
        public static string Get() { return string.Empty; }
    }
}
