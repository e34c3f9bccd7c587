namespace Singletons
{
    // Helper call: whether a folder exists.
    internal static partial class DefaultHolder06
    {
        public static bool Call(string path) => System.IO.Directory.Exists(path);
        public static bool Run(string path) => System.IO.Directory.Exists(path);
    }
}
