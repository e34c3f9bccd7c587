// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder069
    {
        public static System.Windows.Forms.Control.ControlCollection Call(System.Windows.Forms.Control a0) { return a0.Controls; }
        public static System.Windows.Forms.Control.ControlCollection Invoke(System.Windows.Forms.Form a0) { return a0.Controls; }
    }
}
