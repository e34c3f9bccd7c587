using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: attaches a handler to a window's closing.
    internal static partial class AmberGrove
    {
        public static void Invoke(Form form, FormClosingEventHandler handler) => form.FormClosing += handler;
    }
}
