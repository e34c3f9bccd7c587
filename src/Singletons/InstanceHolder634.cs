using System;

namespace Singletons
{
    /// <summary>
    /// A text split at the given characters.
    /// </summary>
    internal static partial class InstanceHolder634
    {
        public static string[] Invoke(string text, char[] separators) { return text.Split(separators); }
    }
}
