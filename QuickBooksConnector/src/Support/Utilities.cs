using System;

namespace QuickBooksConnector
{
    /// <summary>The errors and messages of the provider's SQL functions.</summary>
    internal static class Utilities
    {
        /// <summary>The error of a function (named) with its message, its {0}, {1}, ... places filled.</summary>
        public static Exception GetSQLException(string function, string message, params object[] args)
        {
            return new AttributeException(function, ErrorBuilder.x(GetMessage(message), args));
        }

        /// <summary>The message in the provider's language (its messages are kept in English).</summary>
        public static string GetMessage(string message)
        {
            return message;
        }
    }
}
