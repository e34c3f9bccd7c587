using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the size of a print preview dialog.
    internal static class SingletonHolder111
    {
        public static void Invoke(PrintPreviewDialog dialog, Size size) => dialog.Size = size;
    }
}
