namespace Singletons
{
    // Helper call: the row at a position.
    internal static partial class SharedHolder71
    {
        public static System.Data.DataRow Invoke(System.Data.DataRowCollection rows, int index) => rows[index];
        public static System.Data.DataRow Call(System.Data.DataRowCollection rows, int index) => rows[index];
    }
}
