using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: creates a folder (and any missing parent folders).
    internal static class SharedHolder43
    {
        public static void Invoke(string path) => Directory.CreateDirectory(path);
    }
}
