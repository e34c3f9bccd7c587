using System;
using System.IO;

namespace TelvoLio.NFA
{
    // Helper call: copies a file.
    internal static class FileCopyService
    {
        public static void Call(string source, string target) => File.Copy(source, target);
    }
}
