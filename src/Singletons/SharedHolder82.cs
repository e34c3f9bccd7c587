namespace Singletons
{
    // Helper call: marks a key event handled.
    internal static partial class SharedHolder82
    {
        public static void Invoke(System.Windows.Forms.KeyEventArgs e, bool handled) => e.Handled = handled;
    }
}
