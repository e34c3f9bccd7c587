namespace QuickBooksConnector
{
    /// <summary>Formats the provider's messages (culture set by LocaleSettings; messages are kept in English).</summary>
    internal static class MessageFormatter
    {
        public static string Format(string format, params object[] args)
        {
            return string.Format(LocaleSettings.Culture, format, args);
        }

        public static string F(string message)
        {
            return message;
        }
    }
}
