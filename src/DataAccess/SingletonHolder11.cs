using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the data source of a drop-down.
    internal static class SingletonHolder11
    {
        public static object Invoke(ComboBox combo) => combo.DataSource;
        public static object Source(ComboBox combo) => combo.DataSource;
    }
}
