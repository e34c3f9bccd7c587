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
    // Helper call of the PDF exporter: the background colour of a signature picture (white), made transparent before it is placed.
    internal static class InstanceHolder1363
    {
        public static Color Call() => Color.White;
    }
}
