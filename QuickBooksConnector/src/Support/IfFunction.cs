using System;

namespace QuickBooksConnector
{
    /// <summary>parms[1] when the value contains parms[0], else parms[2].</summary>
    internal sealed class IfFunction : FormatterBase
    {
        public string evaluate(string value, string[] parms)
        {
            bool found = value != null && parms[0] != null && value.IndexOf(parms[0], StringComparison.Ordinal) >= 0;
            return found ? parms[1] : parms[2];
        }

        public string Describe()
        {
            return "<rsb:info title='[value | if(find, then, else)]' desc='Returns the then value when the value contains find, else the else value.'/>";
        }
    }
}
