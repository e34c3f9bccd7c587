// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder123
    {
        public static void Call(System.Windows.Forms.Control.ControlCollection a0, System.Windows.Forms.Control a1) { a0.Add(a1); }
    }
}
