using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the value of a grid cell.
    internal static class SingletonHolder1412
    {
        public static object Invoke(DataGridViewCell cell) => cell.Value;
    }
}
