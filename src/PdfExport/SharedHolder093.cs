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
    // Helper call of the PDF exporter: a user's data lists (id, badge number, workstation, process type, admin flag, status: DBConnect.GetUserData).
    internal static class SharedHolder093
    {
        public static List<string>[] Invoke(DBConnect db, int id) => db.GetUserData(id);
    }
}
