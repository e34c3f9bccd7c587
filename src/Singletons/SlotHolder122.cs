// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder122
    {
        public static string ToText(System.Exception a0) { return System.Convert.ToString(a0); }
        public static string ToText(System.Text.StringBuilder a0) { return System.Convert.ToString(a0); }
        public static string ToText(object a0) { return System.Convert.ToString(a0); }
    }
}
