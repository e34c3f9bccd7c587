using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The status of the main window's UI while an opener runs (written from its callers, the NFA report and form
    /// openers): it stands where the other openers show the wait cursor while the window loads, and does the same.
    /// </summary>
    public class SBicons
    {
        public static readonly SBicons SB = new SBicons();

        public void enable_or_disable_UI_elements()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
