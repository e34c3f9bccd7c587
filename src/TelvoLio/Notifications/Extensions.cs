using System;
using System.Text.RegularExpressions;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// Contains extension methods
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Split a camelCase string into a space-delimited string
        /// </summary>
        /// <param name="str">Input string</param>
        /// <returns></returns>
        public static string SplitCamelCase(this string str)
        {
            // The first pass splits an uppercase run from a following capitalised word, so
            // "XMLParser" becomes "XML Parser". The second pass splits lowercase from the next
            // non-lowercase, so "camelCase" becomes "camel Case".
            return Regex.Replace(Regex.Replace(str, "(\\P{Ll})(\\P{Ll}\\p{Ll})", "$1 $2"), "(\\p{Ll})(\\P{Ll})", "$1 $2");
        }
    }
}
