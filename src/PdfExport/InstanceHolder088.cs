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
    // Helper call of the PDF exporter: shows or hides a form field by its number (the long list's first page, before it is saved).
    internal static class InstanceHolder088
    {
        public static int Invoke(PDFLibrary pdf, int index, int visible) => pdf.SetFormFieldVisible(index, visible);
    }
}
