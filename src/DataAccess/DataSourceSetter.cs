using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: binds a drop-down to a table.
    internal static class DataSourceSetter
    {
        public static void Invoke(ComboBox combo, object source) => combo.DataSource = source;
    }
}
