namespace DataAccess
{
    // Helper call: the index of a grid row.
    internal static class SingletonHolder011
    {
        public static int Invoke(System.Windows.Forms.DataGridViewRow row) => row.Index;
    }
}
