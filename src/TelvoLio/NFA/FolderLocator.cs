using System;

namespace TelvoLio.NFA
{
    // Helper call: a special folder's path.
    internal static class FolderLocator
    {
        public static string Call(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
