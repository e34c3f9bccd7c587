using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: writes a value into a grid cell.
    internal static class Singleton109
    {
        public static void Invoke(DataGridViewCell cell, object value) => cell.Value = value;
    }
}
