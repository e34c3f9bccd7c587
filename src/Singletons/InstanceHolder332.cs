using System.IO;

namespace Singletons
{
    /// <summary>
    /// Whether a folder exists (Directory.Exists); the callers create it when it does not.
    /// </summary>
    internal static partial class InstanceHolder332
    {
        public static bool Invoke(string path)
        {
            return Directory.Exists(path);
        }

        public static bool Call(string path)
        {
            return Directory.Exists(path);
        }
    }
}
