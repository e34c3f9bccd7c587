namespace Singletons
{
    /// <summary>
    /// The lines of a text file.
    /// </summary>
    internal static partial class SingletonHolder0932
    {
        public static string[] Call(string path) { return System.IO.File.ReadAllLines(path); }
    }
}
