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
    internal static class SingletonHolder14
    {
        public static int Call(PDFLibrary pdf, string title, string value) => pdf.SetFormFieldValueByTitle(title, value);
        public static int Execute(PDFLibrary pdf, string title, string value) => pdf.SetFormFieldValueByTitle(title, value);
        public static int Invoke(PDFLibrary pdf, string title, string value) => pdf.SetFormFieldValueByTitle(title, value);
    }
}
