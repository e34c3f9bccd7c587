using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The first step of the NFA window openers (written from its callers): it stands where the other openers show
    /// the wait cursor (Cursor.Current = Cursors.WaitCursor) while the window loads, and does the same.
    /// </summary>
    public static class BackgroundHelper
    {
        public static void verifyImageStatus()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
