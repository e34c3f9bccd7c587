using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>String splitting used by the connection-string builder and the option store.</summary>
    internal static class StringHelpers
    {
        /// <summary>Splits text at the separator; with trim, parts are trimmed and empty parts dropped.</summary>
        public static string[] Split(string text, bool trim, string separator)
        {
            List<string> parts = new List<string>();
            foreach (string part in text.Split(new string[] { separator }, StringSplitOptions.None))
            {
                string p = trim ? part.Trim() : part;
                if (trim && p.Length == 0)
                    continue;
                parts.Add(p);
            }
            return parts.ToArray();
        }
    }
}
