using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether a folder exists.
    internal static class SingletonHolder022
    {
        public static bool Invoke(string path) => Directory.Exists(path);
    }
}
