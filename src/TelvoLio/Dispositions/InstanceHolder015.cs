using System.Collections.Generic;

namespace TelvoLio.Dispositions
{
    // Helper call: whether a list holds a text.
    internal static partial class InstanceHolder015
    {
        public static bool Invoke(List<string> list, string text) => list.Contains(text);
    }
}
