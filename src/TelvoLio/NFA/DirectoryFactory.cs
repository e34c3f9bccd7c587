using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: creates a folder.
    internal static class DirectoryFactory
    {
        public static void Call(string path) => Directory.CreateDirectory(path);
    }
}
