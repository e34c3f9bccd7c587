using System;

namespace App.Singletons
{
    // Helper call: a special folder's path.
    internal static class InstanceHolder061
    {
        public static string Invoke(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
