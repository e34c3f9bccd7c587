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
    // Helper call of the PDF exporter: adds a standard font by its number (after the origin, as FillFormFields).
    internal static class SingletonHolder90
    {
        public static int Invoke(PDFLibrary pdf, int font) => pdf.AddStandardFont(font);
    }
}
