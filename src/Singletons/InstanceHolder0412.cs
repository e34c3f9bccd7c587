using System;

namespace Singletons
{
    /// <summary>
    /// Whether a text contains another. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0412
    {
        public static bool Invoke(string text, string part) { return text.Contains(part); }
    }
}
