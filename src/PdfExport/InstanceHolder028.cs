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
    internal static class InstanceHolder028
    {
        public static int Call(PDFLibrary pdf, double left, double top, double width, double height) => pdf.DrawImage(left, top, width, height);
        public static int Invoke(PDFLibrary pdf, double left, double top, double width, double height) => pdf.DrawImage(left, top, width, height);
    }
}
