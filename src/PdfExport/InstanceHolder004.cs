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
    internal static class InstanceHolder004
    {
        public static object Call(DataRow row, string column) => row[column];
        public static object Execute(DataRow row, string column) => row[column];
        public static object Invoke(DataRow row, string column) => row[column];
    }
}
