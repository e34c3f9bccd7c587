using System;
using System.IO;

namespace App.Singletons
{
    // Helper call: whether a folder exists.
    internal static class DirectoryCheck
    {
        public static bool Invoke(string path) => Directory.Exists(path);
    }
}
