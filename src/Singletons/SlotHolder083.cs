// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SlotHolder083
    {
        public static void Call(System.Windows.Forms.TableLayoutControlCollection a0, System.Windows.Forms.Control a1, int a2, int a3) { a0.Add(a1, a2, a3); }
    }
}
