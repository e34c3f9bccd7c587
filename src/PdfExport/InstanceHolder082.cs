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
    // Helper call of the PDF exporter: the title of a form field by its number (ExportPages lists them, as CustomerPdfExporter.AppendPages).
    internal static class InstanceHolder082
    {
        public static string Invoke(PDFLibrary pdf, int index) => pdf.GetFormFieldTitle(index);
    }
}
