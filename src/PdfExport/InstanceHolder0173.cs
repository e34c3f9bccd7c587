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
    internal static class InstanceHolder0173
    {
        public static string[] Call(string text, char[] separators) => text.Split(separators);
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
