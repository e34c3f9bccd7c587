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
    // Helper call of the PDF exporter: adds a page to the document (ExportPages, as AppendPages).
    internal static class InstanceHolder045
    {
        public static int Invoke(PDFLibrary pdf) => pdf.NewPage();
    }
}
