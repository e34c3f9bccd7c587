namespace Singletons
{
    /// <summary>
    /// The lines of a text file, read as they are used.
    /// </summary>
    internal static partial class SingletonHolder0685
    {
        public static System.Collections.Generic.IEnumerable<string> Call(string path) { return System.IO.File.ReadLines(path); }
    }
}
