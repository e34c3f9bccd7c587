// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class Holder123
    {
        public static void Call(System.Windows.Forms.Control.ControlCollection a0, System.Windows.Forms.Control a1) { a0.Add(a1); }
    }
}
