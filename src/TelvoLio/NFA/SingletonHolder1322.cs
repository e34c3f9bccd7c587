using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: the file name of a path.
    internal static class SingletonHolder1322
    {
        public static string Call(string path) => Path.GetFileName(path);
    }
}
