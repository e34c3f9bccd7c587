using System;

namespace Singletons
{
    /// <summary>
    /// The length of a text.
    /// </summary>
    internal static partial class Garnet
    {
        public static int Call(string text) { return text.Length; }
        public static int Invoke(string text) { return text.Length; }
        public static int Run(string text) { return text.Length; }
    }
}
