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
    internal static class InstanceHolder0892
    {
        public static string Invoke(CTFirearm firearm) => throw new NotSupportedException("helper call InstanceHolder0892: its target is not known from its callers");
    }
}
