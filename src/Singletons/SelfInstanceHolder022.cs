namespace Singletons
{
    // Helper call: the grid row at a position.
    internal static partial class SelfInstanceHolder022
    {
        public static System.Windows.Forms.DataGridViewRow Invoke(System.Windows.Forms.DataGridViewRowCollection rows, int index) => rows[index];
    }
}
