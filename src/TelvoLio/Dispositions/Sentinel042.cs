using System.Text.RegularExpressions;

namespace TelvoLio.Dispositions
{
    // Helper call: the pattern's first match in a text.
    internal static partial class Sentinel042
    {
        public static Match Invoke(Regex pattern, string text) => pattern.Match(text);
    }
}
