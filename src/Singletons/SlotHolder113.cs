// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder113
    {
        public static double Call(object a0) { return System.Convert.ToDouble(a0); }
    }
}
