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
    internal static class SelfHolder025
    {
        public static void Call(string text) => throw new NotSupportedException("helper call SelfHolder025: its target is not known from its callers");
    }
}
