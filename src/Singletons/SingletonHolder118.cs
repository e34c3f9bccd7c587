namespace Singletons
{
    /// <summary>
    /// Whether a path ends with the extension.
    /// </summary>
    internal static partial class SingletonHolder118
    {
        public static bool Invoke(string path, string extension) { return path.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase); }
    }
}
