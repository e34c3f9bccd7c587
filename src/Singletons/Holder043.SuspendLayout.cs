// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder043
    {
        public static void Call(System.Windows.Forms.Control a0) { a0.SuspendLayout(); }
        public static void Invoke(System.Windows.Forms.Form a0) { a0.SuspendLayout(); }
    }
}
