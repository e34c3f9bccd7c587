using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the key of a key event.
    internal static partial class Holder100
    {
        public static Keys Invoke(KeyEventArgs e) => e.KeyCode;
    }
}
