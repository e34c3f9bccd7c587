namespace Singletons
{
    // Helper call: the cells of a grid row.
    internal static partial class Holder039
    {
        public static System.Windows.Forms.DataGridViewCellCollection Invoke(System.Windows.Forms.DataGridViewRow row) => row.Cells;
    }
}
