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
    // Helper call of the PDF exporter and the state check windows (PdfTableExporter, TelvoLio.LEEP).
    internal static class SelfHolder014
    {
        public static int Call(object value) => Convert.ToInt32(value);
        public static int Invoke(object value) => Convert.ToInt32(value);
        public static int InvokeStatic(object value) => Convert.ToInt32(value);
    }
}
