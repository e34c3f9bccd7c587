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
    internal static class SingletonHolder792
    {
        public static string Call(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        public static string Invoke(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
    }
}
