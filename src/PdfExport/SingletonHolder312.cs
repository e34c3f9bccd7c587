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
    // Helper call of the PDF exporter: the 4473 record the form is filled for, by its id (the state hold window hands the 4473's id).
    internal static class SingletonHolder312
    {
        public static DataTable Invoke(DBConnect db, int id) => db.Select("SELECT * FROM F4473 WHERE id = @para_int_1", id, 0, "", "", "", false);
    }
}
