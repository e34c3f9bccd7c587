// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder122
    {
        public static string ToText(System.Exception a0) { return System.Convert.ToString(a0); }
        public static string ToText(System.Text.StringBuilder a0) { return System.Convert.ToString(a0); }
        public static string ToText(object a0) { return System.Convert.ToString(a0); }
    }
}
