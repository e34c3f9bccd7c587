using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: replaces the character of a key press.
    internal static partial class BirchLedger
    {
        public static void Invoke(KeyPressEventArgs e, char keyChar) => e.KeyChar = keyChar;
    }
}
