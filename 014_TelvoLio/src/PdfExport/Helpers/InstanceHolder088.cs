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
    // Helper call of the PDF exporter: its target is not known from its callers (throws).
    internal static class InstanceHolder088
    {
        public static int Invoke(PDFLibrary pdf, int a, int b) => throw new NotSupportedException("helper call InstanceHolder088: its target is not known from its callers");
    }
}
