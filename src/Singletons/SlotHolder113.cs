// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder113
    {
        public static double Call(object a0) { return System.Convert.ToDouble(a0); }
    }
}
