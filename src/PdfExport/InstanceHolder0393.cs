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
    // Helper call of the PDF exporter: the store's own licence type code (Global._LicenseType).
    internal static class InstanceHolder0393
    {
        public static string Call() => TelvoLio.Global._LicenseType;
    }
}
