using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: whether a grid builds its columns from the table it is bound to.
    internal static partial class InstanceHolder1062
    {
        public static void Invoke(DataGridView grid, bool autoGenerate) => grid.AutoGenerateColumns = autoGenerate;
    }
}
