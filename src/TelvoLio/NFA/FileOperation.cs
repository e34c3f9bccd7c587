using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: deletes a folder (recursively when asked).
    internal static class FileOperation
    {
        public static void Invoke(string path, bool recursive) => Directory.Delete(path, recursive);
    }
}
