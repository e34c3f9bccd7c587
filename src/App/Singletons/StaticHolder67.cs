using System;
using System.IO;

namespace App.Singletons
{
    // Helper call: creates a folder.
    internal static class StaticHolder67
    {
        public static void Invoke(string path) => Directory.CreateDirectory(path);
    }
}
