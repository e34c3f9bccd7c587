using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the start information of a process.
    internal static class SharedHolder05
    {
        public static ProcessStartInfo Call(Process process) => process.StartInfo;
    }
}
