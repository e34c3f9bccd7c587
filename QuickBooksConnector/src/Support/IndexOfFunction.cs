using System;

namespace QuickBooksConnector
{
    /// <summary>The position (from 1; 0 when absent) of parms[0] in the value, searching from parms[1] (from 1) when given.</summary>
    internal sealed class IndexOfFunction : FormatterBase
    {
        public string evaluate(string value, string[] parms)
        {
            int start = parms.Length > 1 ? Math.Max(1, int.Parse(parms[1].Trim())) : 1;
            if (value == null || parms[0] == null || start > value.Length + 1)
                return "0";
            return (value.IndexOf(parms[0], start - 1, StringComparison.Ordinal) + 1) + "";
        }

        public string Describe()
        {
            return "<rsb:info title='[value | indexof(find[, start])]' desc='Returns the position of a string within the value (from 1), or 0.'/>";
        }
    }
}
