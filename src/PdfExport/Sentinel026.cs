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
    // Helper call of the PDF exporter (PdfTableExporter).
    internal static class Sentinel026
    {
        public static bool Call(string a, string b) => a == b;
        public static bool Execute(string a, string b) => a == b;
        public static bool Invoke(string a, string b) => a == b;
    }
}
