namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: the row at a position.
    internal static partial class SingletonHolder019
    {
        public static System.Data.DataRow Invoke(System.Data.DataRowCollection rows, int index) => rows[index];
    }
}
