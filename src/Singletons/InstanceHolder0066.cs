using System.IO;

namespace Singletons
{
    /// <summary>
    /// Creates a folder (Directory.CreateDirectory) and returns it.
    /// </summary>
    internal static partial class InstanceHolder0066
    {
        public static DirectoryInfo Invoke(string path)
        {
            return Directory.CreateDirectory(path);
        }

        public static DirectoryInfo Call(string path)
        {
            return Directory.CreateDirectory(path);
        }
    }
}
