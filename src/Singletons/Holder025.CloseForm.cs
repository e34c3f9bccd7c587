// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder025
    {
        public static void Invoke(System.Windows.Forms.Form a0) { a0.Close(); }
    }
}
