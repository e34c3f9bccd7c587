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
    // Helper call of the PDF exporter: whom the firearm was acquired from (first field after the check boxes, as ExportFirearmForm).
    internal static class SingletonHolder136
    {
        public static string Invoke(CTFirearm firearm) => firearm.AcquiredFrom;
    }
}
