using System.Text.RegularExpressions;

namespace TelvoLio.Dispositions
{
    // Helper call: a pattern to test texts with.
    internal static partial class SelfHolder121
    {
        public static Regex Evaluate(string pattern) => new Regex(pattern);
    }
}
