// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder105
    {
        public static void SetStyle(System.Windows.Forms.TableLayoutColumnStyleCollection a0, int a1, System.Windows.Forms.ColumnStyle a2) { a0[a1] = a2; }
    }
}
