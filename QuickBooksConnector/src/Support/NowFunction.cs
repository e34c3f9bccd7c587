namespace QuickBooksConnector
{
    /// <summary>The current date and time (parms[0]: its format; none: qbXML's date and time).</summary>
    internal sealed class NowFunction : FormatterBase
    {
        public string evaluate(string value, string[] parms)
        {
            return DateConverter.J().Z(parms.Length > 0 ? parms[0] : "");
        }

        public string Describe()
        {
            return "<rsb:info title='[now([format])]' desc='Returns the current date and time.'/>";
        }
    }
}
