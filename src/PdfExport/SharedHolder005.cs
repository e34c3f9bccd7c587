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
    // Helper call of the PDF exporter: the program's default picture (ProductImageDefault) as image data for the PDF library.
    internal static class SharedHolder005
    {
        public static byte[] Invoke() => ImageBytes.Png(TelvoLio.Properties.Resources.ProductImageDefault);
    }
}
