using System;

namespace Singletons
{
    /// <summary>
    /// A text split at the given characters. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder634
    {
        public static string[] Invoke(string text, char[] separators) { return text.Split(separators); }
    }
}
