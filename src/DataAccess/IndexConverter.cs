namespace DataAccess
{
    // Helper call: a typed number (Convert.ToInt32).
    internal static class IndexConverter
    {
        public static int Execute(string text) => System.Convert.ToInt32(text);
    }
}
