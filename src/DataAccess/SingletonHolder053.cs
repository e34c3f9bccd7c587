namespace DataAccess
{
    // Helper call: the file name of a saved report's path.
    internal static class SingletonHolder053
    {
        public static string Invoke(string path) => System.IO.Path.GetFileName(path);
    }
}
