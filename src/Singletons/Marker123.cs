// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Marker123
    {
        public static void Call(System.Windows.Forms.Control a0, bool a1) { a0.ResumeLayout(a1); }
        public static void Invoke(System.Windows.Forms.Form a0, bool a1) { a0.ResumeLayout(a1); }
    }
}
