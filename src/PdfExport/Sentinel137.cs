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
    internal static class Sentinel137
    {
        public static int Call(PDFLibrary pdf, int a, int b, int c, int d, int e, int f, int g, int h) => pdf.EncodePermissions(a, b, c, d, e, f, g, h);
        public static int Execute(PDFLibrary pdf, int a, int b, int c, int d, int e, int f, int g, int h) => pdf.EncodePermissions(a, b, c, d, e, f, g, h);
        public static int Invoke(PDFLibrary pdf, int a, int b, int c, int d, int e, int f, int g, int h) => pdf.EncodePermissions(a, b, c, d, e, f, g, h);
    }
}
