using System;
using System.Globalization;

namespace QuickBooksConnector
{
    /// <summary>Reads the numbers the provider's SQL functions take, and raises their argument errors.</summary>
    internal static class ConversionUtilities
    {
        /// <summary>Reads the text as a number into value[0]; false when it is none.</summary>
        public static bool TryParseDouble(string text, double[] value)
        {
            return text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value[0]);
        }

        public static bool TryParseSingle(string text, float[] value)
        {
            return text != null && float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value[0]);
        }

        public static void ThrowInvalidDouble(string function, string text)
        {
            throw Utilities.GetSQLException(function, "The value is not a valid double. Provided [{0}].", text);
        }

        public static void ThrowInvalidFloat(string function, string text)
        {
            throw Utilities.GetSQLException(function, "The value is not a valid float. Provided [{0}].", text);
        }

        public static void ThrowNegativeValue(string function, string text)
        {
            throw Utilities.GetSQLException(function, "The value must not be negative. Provided [{0}].", text);
        }

        /// <summary>The whole number at or above the value (CEILING's result).</summary>
        public static int DoubleToInt(double value)
        {
            return (int)Math.Ceiling(value);
        }
    }
}
