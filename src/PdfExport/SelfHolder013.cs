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
    internal static class SelfHolder013
    {
        public static string Call(ref int value) => value.ToString();
        public static string Invoke(ref int value) => value.ToString();
        public static string InvokeStatic(ref int value) => value.ToString();
    }
}
