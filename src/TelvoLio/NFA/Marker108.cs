using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: the folder part of a path.
    internal static class Marker108
    {
        public static string Call(string path) => Path.GetDirectoryName(path);
    }
}
