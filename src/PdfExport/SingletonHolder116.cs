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
    // Helper call of the PDF exporter: sets the line colour (red, green, blue; as FillFormFields).
    internal static class SingletonHolder116
    {
        public static int Invoke(PDFLibrary pdf, double red, double green, double blue) => pdf.SetLineColor(red, green, blue);
    }
}
