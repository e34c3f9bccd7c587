namespace Singletons
{
    /// <summary>
    /// A file's extension.
    /// </summary>
    internal static partial class SingletonHolder081
    {
        public static string Call(string path) { return System.IO.Path.GetExtension(path); }
    }
}
