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
    // Helper call of the PDF exporter: deletes a file (the earlier form of the same name, as ExportReport and ExportFirearmForm do).
    internal static class SelfHolder025
    {
        public static void Call(string path) => File.Delete(path);
    }
}
