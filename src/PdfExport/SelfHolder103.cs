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
    // Helper call of the PDF exporter: sets the page size by its paper name (the first drawing call, as CustomerPdfExporter.FillFormFields).
    internal static class SelfHolder103
    {
        public static int Invoke(PDFLibrary pdf, string name) => pdf.SetPageSize(name);
    }
}
