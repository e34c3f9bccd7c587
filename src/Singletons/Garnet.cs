using System;

namespace Singletons
{
    /// <summary>
    /// The length of a text. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class Garnet
    {
        public static int Call(string text) { return text.Length; }
        public static int Invoke(string text) { return text.Length; }
        public static int Run(string text) { return text.Length; }
    }
}
