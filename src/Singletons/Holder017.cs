namespace Singletons
{
    // Helper call: keeps a key press from reaching the control.
    internal static partial class Holder017
    {
        public static void Invoke(System.Windows.Forms.KeyEventArgs e, bool suppress) => e.SuppressKeyPress = suppress;
    }
}
