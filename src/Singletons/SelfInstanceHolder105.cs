namespace Singletons
{
    // Helper call: a grid's rows.
    internal static partial class SelfInstanceHolder105
    {
        public static System.Windows.Forms.DataGridViewRowCollection Invoke(System.Windows.Forms.DataGridView grid) => grid.Rows;
    }
}
