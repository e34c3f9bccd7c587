using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: the file a file dialog chose.
    internal static class FileNameReader
    {
        public static string Invoke(FileDialog dialog) => dialog.FileName;
    }
}
