using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio;

namespace PdfExport
{
    // Helper call of the PDF exporter and the state check windows: whether the store keeps its 4473s in the program
    // (Global.F4473Enabled; the readable Premium window tests Cfg.UseElectronic4473 at the same place).
    internal static class InstanceHolder1153
    {
        public static bool Call() => TelvoLio.Global.F4473Enabled;
        public static bool Invoke() => TelvoLio.Global.F4473Enabled;
    }
}
