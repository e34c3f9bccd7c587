using System.Data;

namespace DataAccess
{
    // Helper call: empties a row collection once its rows are saved.
    internal static class GridSourceBinder
    {
        public static void Invoke(DataRowCollection rows) => rows.Clear();
    }
}
