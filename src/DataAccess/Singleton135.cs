namespace DataAccess
{
    // Helper call: traces one value of a row (the format names the column index and the value).
    internal static class Singleton135
    {
        public static void Invoke(string format, int index, object value) => System.Diagnostics.Debug.WriteLine(string.Format(format, index, value));
    }
}
