// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class Holder069
    {
        public static System.Windows.Forms.Control.ControlCollection Call(System.Windows.Forms.Control a0) { return a0.Controls; }
        public static System.Windows.Forms.Control.ControlCollection Invoke(System.Windows.Forms.Form a0) { return a0.Controls; }
    }
}
