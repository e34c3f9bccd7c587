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
    // Helper call of the PDF exporter: a text cut to at most the given length (a form field's room).
    internal static class SingletonHolder252
    {
        public static string Invoke(string text, int length) => text == null || text.Length <= length ? text : text.Substring(0, length);
    }
}
