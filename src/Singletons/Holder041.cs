namespace Singletons
{
    // Helper call: replaces the character of a key press.
    internal static partial class Holder041
    {
        public static void Invoke(System.Windows.Forms.KeyPressEventArgs e, char c) => e.KeyChar = c;
    }
}
