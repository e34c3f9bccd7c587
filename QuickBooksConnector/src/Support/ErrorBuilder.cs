using System.Globalization;

namespace QuickBooksConnector
{
    /// <summary>Makes the provider's errors and messages from a catalog text and the values that fill its {0}, {1}, ... places.</summary>
    internal static class ErrorBuilder
    {
        /// <summary>The language the catalogs' texts are in.</summary>
        public const string a = "en";

        /// <summary>The error of the code with the catalog's text for the message, its places filled.</summary>
        public static AttributeException u(ErrorFactory catalog, string code, string message, object[] insert)
        {
            return new AttributeException(code, x(catalog.Translate(code, message), insert));
        }

        /// <summary>The text with its places filled.</summary>
        public static string x(string format, object[] args)
        {
            return args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
