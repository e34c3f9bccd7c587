/*
 * Spaces out mixed-case text with a regex, then returns what Holder067.Apply makes of that text.
 */
using System.Text.RegularExpressions;
namespace TelvoLio.Coach
{
    public static class Extensions
    {
        public static string SplitCamelCase(this string str)
        {
            // A space goes between a non-lowercase character and a following
            // non-lowercase-then-lowercase pair, so "XMLReader" becomes "XML Reader".
            return Singletons.Holder067.Apply(Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2", RegexOptions.IgnorePatternWhitespace));
        }
    }
}
