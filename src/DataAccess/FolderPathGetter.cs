using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the path of a special folder.
    internal static class FolderPathGetter
    {
        public static string Invoke(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
