namespace Singletons
{
    // Helper call: the key of a key event.
    internal static partial class SelfInstanceHolder096
    {
        public static System.Windows.Forms.Keys Invoke(System.Windows.Forms.KeyEventArgs e) => e.KeyCode;
    }
}
