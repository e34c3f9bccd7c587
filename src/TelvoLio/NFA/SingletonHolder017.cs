using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: whether a folder exists.
    internal static class SingletonHolder017
    {
        public static bool Call(string path) => Directory.Exists(path);
    }
}
