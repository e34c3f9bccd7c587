using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: whether a file exists.
    internal static class FileExistsChecker
    {
        public static bool Call(string path) => File.Exists(path);
    }
}
