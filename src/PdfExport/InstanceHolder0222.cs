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
    // Helper call of the PDF exporter: the firearm's type (fifth field of the firearm form, as ExportFirearmForm).
    internal static class InstanceHolder0222
    {
        public static string Invoke(CTFirearm firearm) => firearm.FirearmType;
    }
}
