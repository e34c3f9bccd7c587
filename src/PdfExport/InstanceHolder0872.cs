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
    internal static class InstanceHolder0872
    {
        public static bool Call(string text) => string.IsNullOrEmpty(text);
        public static bool Invoke(string text) => string.IsNullOrEmpty(text);
        public static bool Execute(string text) => string.IsNullOrEmpty(text);
    }
}
