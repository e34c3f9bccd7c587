using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the character of a key press.
    internal static partial class Holder086
    {
        public static char Invoke(KeyPressEventArgs e) => e.KeyChar;
    }
}
