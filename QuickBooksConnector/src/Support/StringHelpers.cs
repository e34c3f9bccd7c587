using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace QuickBooksConnector
{
    /// <summary>Text helpers of the provider: emptiness, splitting, numbers and booleans from text, XML escaping, error messages.</summary>
    internal static class StringHelpers
    {
        /// <summary>True when the text is null or empty.</summary>
        public static bool mj(string text) { return string.IsNullOrEmpty(text); }
        public static bool IsNullOrEmpty(string text) { return mj(text); }
        public static bool isEmpty(string text) { return mj(text); }
        public static bool IsEmpty(string text) { return mj(text); }
        public static bool isNull(string text) { return mj(text); }

        public static string[] n(string text, bool trim, string separator) { return Split(text, trim, separator); }
        public static string[] Split(string text, string separator) { return Split(text, false, separator); }

        /// <summary>The text split at the separator, parts trimmed and empty parts dropped.</summary>
        public static string[] aI(string text, char separator) { return Split(text, true, separator.ToString()); }
        public static string[] af(string text, string separator) { return Split(text, true, separator); }
        public static string[] O(string text, bool trim, char separator) { return Split(text, trim, separator.ToString()); }
        public static string[] aS(string text, bool trim) { return Split(text, trim, ","); }

        /// <summary>The text as a boolean (true, t, yes, y, on or a non-zero number); empty or not a boolean gives the default.</summary>
        public static bool V(string text, bool defaultValue)
        {
            if (mj(text))
                return defaultValue;
            string t = text.Trim().ToLowerInvariant();
            double number;
            if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number != 0;
            if (t == "true" || t == "t" || t == "yes" || t == "y" || t == "on")
                return true;
            if (t == "false" || t == "f" || t == "no" || t == "n" || t == "off")
                return false;
            return defaultValue;
        }
        public static bool formatBoolean(string text, bool defaultValue) { return V(text, defaultValue); }

        /// <summary>A boolean as qbXML writes it: true or false.</summary>
        public static string ms(bool value) { return value ? "true" : "false"; }
        public static string getStringFromBool(bool value) { return ms(value); }

        /// <summary>The text as a number in the culture; empty or not a number gives the default.</summary>
        public static double U(string text, double defaultValue, IFormatProvider culture)
        {
            double number;
            return !mj(text) && double.TryParse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, culture, out number) ? number : defaultValue;
        }
        public static double E(string text, double defaultValue) { return U(text, defaultValue, CultureInfo.InvariantCulture); }

        /// <summary>The text as a whole number; empty or not a number gives the default.</summary>
        public static int Q(string text, int defaultValue)
        {
            int number;
            return !mj(text) && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : defaultValue;
        }
        public static int mG(string text) { return Q(text, 0); }

        public static string mc(int value) { return value.ToString(CultureInfo.InvariantCulture); }

        /// <summary>The text with its XML entities (&amp;amp; &amp;lt; &amp;gt; &amp;quot; &amp;apos;) read back.</summary>
        public static string nn(string text)
        {
            if (text == null)
                return null;
            return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }

        /// <summary>The text made safe inside an XML element or attribute.</summary>
        public static string nm(string text)
        {
            return text == null ? "" : XmlResponseReader.EscapeXml(text);
        }

        /// <summary>A name or value of a "name:value" list, its ':' and ',' marked with a backslash.</summary>
        public static string nr(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(":", "\\:").Replace(",", "\\,");
        }

        /// <summary>A value made ready to stand as an element's text in a request (XML-escaped).</summary>
        public static string NormalizeValue(string text) { return nm(text); }

        public static string S(string text, string find, string replacement) { return text.Replace(find, replacement); }

        public static string RegexReplace(string text, string pattern, string replacement) { return Regex.Replace(text, pattern, replacement); }

        /// <summary>The message of an error (an AdapterException gives the message of what it wraps).</summary>
        public static string nA(Exception error)
        {
            while (error is AdapterException && error.InnerException != null)
                error = error.InnerException;
            return error.Message;
        }
        public static string GetMessage(Exception error) { return nA(error); }
        public static string Unwrap(Exception error) { return nA(error); }
        public static string UnwrapException(Exception error) { return nA(error); }
        public static string getStackTrace(Exception error) { return nA(error); }
        public static string DescribeException(Exception error) { return nA(error); }

        /// <summary>The error's message led by its code, where it has one ("[3120] Object ... cannot be found.").</summary>
        public static string AddErrCodeToResultsString(Exception error)
        {
            while (error is AdapterException && error.InnerException != null)
                error = error.InnerException;
            if (error is QbException)
                return "[" + ((QbException)error).ErrorCode() + "] " + error.Message;
            if (error is AttributeException)
                return "[" + ((AttributeException)error).Code + "] " + error.Message;
            return error.Message;
        }

        /// <summary>The name an operation is known by in logs: its class name.</summary>
        public static string rr(object operation) { return operation.GetType().Name; }
        public static string getAPIName(object operation) { return rr(operation); }
        public static string GetTypeName(object operation) { return rr(operation); }
        public static string getActionName(object operation) { return rr(operation); }

        /// <summary>The SQL name of a function: its class name without "Function", in capitals (CharIndexFunction gives CHARINDEX).</summary>
        public static string getFunctionName(object function)
        {
            string name = function.GetType().Name;
            return (name.EndsWith("Function") ? name.Substring(0, name.Length - "Function".Length) : name).ToUpperInvariant();
        }

        public static string Join(string separator, string[] parts) { return string.Join(separator, parts); }

        /// <summary>Copies each value of the source into the target (overwrite: also where the target has the name).</summary>
        public static void g(IRequestParams source, IRequestParams target, bool overwrite)
        {
            foreach (string name in source.XR("*"))
            {
                if (!overwrite && target.XX(name) > 0)
                    continue;
                target.XY(name);
                for (int i = 0; i < source.XX(name); i++)
                    target.XI(name, source.HD(name, i));
            }
        }

        /// <summary>Writes the text to the file (append: after what it holds) and tells the context where it went.</summary>
        public static void x(RequestContext3 context, string text, string fileName, bool append)
        {
            if (append)
                File.AppendAllText(fileName, text);
            else
                File.WriteAllText(fileName, text);
        }

        public static string at(string format, object[] args) { return ErrorBuilder.x(format, args); }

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
