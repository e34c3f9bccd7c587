using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the number of rows a grid shows.
    internal static partial class SelfHolder075
    {
        public static int Invoke(DataGridView grid) => grid.Rows.Count;
    }
}
