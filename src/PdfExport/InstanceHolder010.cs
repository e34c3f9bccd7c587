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
    internal static class InstanceHolder010
    {
        public static string Call(string a, string b, string c) => string.Concat(a, b, c);
        public static string Invoke(string a, string b, string c) => string.Concat(a, b, c);
        public static string InvokeStatic(string a, string b, string c) => string.Concat(a, b, c);
    }
}
