using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: keeps a handled key from reaching the control.
    internal static partial class InstanceHolder092
    {
        public static void Invoke(KeyEventArgs e, bool suppress) => e.SuppressKeyPress = suppress;
    }
}
