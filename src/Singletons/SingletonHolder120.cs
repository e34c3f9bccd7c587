namespace Singletons
{
    // Helper call: the number of rows.
    internal static partial class SingletonHolder120
    {
        public static int Invoke(System.Data.DataRowCollection rows) => rows.Count;
    }
}
