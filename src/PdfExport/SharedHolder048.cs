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
    internal static class SharedHolder048
    {
        public static string Call(string path) => Path.GetDirectoryName(path);
        public static string Execute(string path) => Path.GetDirectoryName(path);
        public static string Invoke(string path) => Path.GetDirectoryName(path);
    }
}
