using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: clears a drop-down's text (ResetText), as OnReplaceClick does after ClearFields.
    internal static partial class SingletonHolder130
    {
        public static void Invoke(Control control) => control.ResetText();
    }
}
