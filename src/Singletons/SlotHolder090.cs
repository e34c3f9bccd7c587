// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder090
    {
        public static string Get() { return string.Empty; }
    }
}
