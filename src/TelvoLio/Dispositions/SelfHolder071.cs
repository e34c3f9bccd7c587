using System.Text.RegularExpressions;

namespace TelvoLio.Dispositions
{
    // Helper call: whether a match was found.
    internal static partial class SelfHolder071
    {
        public static bool Invoke(Match match) => match.Success;
    }
}
