// Helper call class.
namespace Singletons
{
    internal static partial class SelfTypedHolder117
    {
        public static void Call(System.Windows.Forms.TableLayoutColumnStyleCollection a0, System.Windows.Forms.ColumnStyle a1) { a0.Add(a1); }
    }
}
