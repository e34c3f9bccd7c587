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
    // Helper call of the PDF exporter: the store's row (Store table: name, address, licence number), read by the exporter's forms.
    internal static class Sentinel003
    {
        public static DataTable Invoke(DBConnect db) => db.Select("SELECT TOP(1) * FROM Store", 0, 0, "", "", "", false);
    }
}
