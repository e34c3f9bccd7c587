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
    internal static class SingletonHolder116
    {
        public static int Invoke(PDFLibrary pdf, double a, double b, double c) => throw new NotSupportedException("helper call SingletonHolder116: its target is not known from its callers");
    }
}
