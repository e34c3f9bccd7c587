// Helper call class.
namespace Singletons
{
    internal static partial class Holder012
    {
        public static System.Windows.Forms.RowStyle Invoke(System.Windows.Forms.SizeType a0, float a1) { return new System.Windows.Forms.RowStyle(a0, a1); }
    }
}
