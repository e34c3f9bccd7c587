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
    // Helper call of the PDF exporter: the packing slip's layout switch (Global._FFLPackingSlipPortrait): it picks the template, its rows per page and the store picture.
    internal static class SingletonHolder30
    {
        public static bool Invoke() => TelvoLio.Global._FFLPackingSlipPortrait;
    }
}
