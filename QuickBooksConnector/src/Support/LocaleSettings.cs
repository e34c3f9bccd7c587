using System.Globalization;

namespace QuickBooksConnector
{
    /// <summary>The culture the provider's messages are formatted in (QuickBooksConnection sets "en").</summary>
    internal static class LocaleSettings
    {
        public static CultureInfo Culture = CultureInfo.InvariantCulture;

        public static void SetCulture(string name)
        {
            Culture = CultureInfo.GetCultureInfo(name);
        }
    }
}
