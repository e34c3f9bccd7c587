namespace DataAccess
{
    // Helper call: the data member of a grid.
    internal static class GridBindingPathGetter
    {
        public static string Invoke(System.Windows.Forms.DataGridView grid) => grid.DataMember;
    }
}
