using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the program a process starts.
    internal static class SingletonHolder1303
    {
        public static void Call(ProcessStartInfo startInfo, string fileName) => startInfo.FileName = fileName;
    }
}
