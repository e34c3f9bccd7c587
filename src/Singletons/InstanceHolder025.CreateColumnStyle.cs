// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder025
    {
        public static System.Windows.Forms.ColumnStyle CreateStyle(System.Windows.Forms.SizeType a0, float a1) { return new System.Windows.Forms.ColumnStyle(a0, a1); }
    }
}
