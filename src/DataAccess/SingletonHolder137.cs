namespace DataAccess
{
    // Helper call: the data source of a grid.
    internal static class SingletonHolder137
    {
        public static object Invoke(System.Windows.Forms.DataGridView grid) => grid.DataSource;
    }
}
