using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the command-line arguments a process starts with.
    internal static class SharedHolder23
    {
        public static void Call(ProcessStartInfo startInfo, string arguments) => startInfo.Arguments = arguments;
    }
}
