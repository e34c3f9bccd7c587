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
    // Helper call of the PDF exporter (PdfTableExporter).
    internal static class SingletonHolder710
    {
        public static DataTable Invoke(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty) => db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
    }
}
