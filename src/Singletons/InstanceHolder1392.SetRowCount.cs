// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class InstanceHolder1392
    {
        public static void Call(System.Windows.Forms.TableLayoutPanel a0, int a1) { a0.RowCount = a1; }
    }
}
