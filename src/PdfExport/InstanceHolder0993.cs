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
    // Helper call of the PDF exporter: makes a colour of a picture transparent before it is placed on the form.
    internal static class InstanceHolder0993
    {
        public static void Invoke(Bitmap image, Color color) => image.MakeTransparent(color);
    }
}
