namespace Singletons
{
    // Helper call: the character of a key press.
    internal static partial class Holder003
    {
        public static char Invoke(System.Windows.Forms.KeyPressEventArgs e) => e.KeyChar;
    }
}
