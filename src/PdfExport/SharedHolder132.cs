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
    // Helper call of the PDF exporter: ends the loading of a log table's rows before the table is saved (its added rows stay to be inserted).
    internal static class SharedHolder132
    {
        public static void Invoke(DataTable table) => table.EndLoadData();
    }
}
