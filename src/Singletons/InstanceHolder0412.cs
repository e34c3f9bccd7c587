using System;

namespace Singletons
{
    /// <summary>
    /// Whether a text contains another.
    /// </summary>
    internal static partial class InstanceHolder0412
    {
        public static bool Invoke(string text, string part) { return text.Contains(part); }
    }
}
