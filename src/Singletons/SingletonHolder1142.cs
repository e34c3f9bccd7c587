namespace Singletons
{
    // Helper call: creates a folder.
    internal static partial class SingletonHolder1142
    {
        public static void Call(string path) => System.IO.Directory.CreateDirectory(path);
        public static void Run(string path) => System.IO.Directory.CreateDirectory(path);
    }
}
