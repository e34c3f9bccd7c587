namespace TelvoLio.Dispositions
{
    // Helper call: joins a message's parts (text, heading, kind and company), as AlertMessageFormatter joins its three.
    internal static partial class ReceiptTextFormatter
    {
        public static string Call(string text, string heading, string kind, string company) => string.Concat(text, heading, kind, company);
        public static string Invoke(string text, string heading, string kind, string company) => string.Concat(text, heading, kind, company);
    }
}
