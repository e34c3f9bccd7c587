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
    internal static class SharedHolder132
    {
        public static void Invoke(DataTable table) => throw new NotSupportedException("helper call SharedHolder132: its target is not known from its callers");
    }
}
