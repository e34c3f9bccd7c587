namespace Singletons
{
    // Helper call: walks the rows of a table.
    internal static partial class SingletonHolder0682
    {
        public static System.Collections.IEnumerator Invoke(System.Data.DataRowCollection rows) => rows.GetEnumerator();
    }
}
