// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder087
    {
        public static double Parse(object a0) { return System.Convert.ToDouble(a0); }
    }
}
