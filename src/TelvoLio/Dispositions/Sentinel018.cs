using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: marks a key event handled.
    internal static partial class Sentinel018
    {
        public static void Invoke(KeyEventArgs e, bool handled) => e.Handled = handled;
    }
}
