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
    // Helper call of the PDF exporter: the text the form's three check boxes are marked by (the firearm's Condition, as ExportFirearmForm marks its three).
    internal static class SharedHolder099
    {
        public static string Invoke(CTFirearm firearm) => firearm.Condition;
    }
}
