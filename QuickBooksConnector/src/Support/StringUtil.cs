using System;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// Text helpers of the provider: substrings that clamp at the end of the text, text to bytes
    /// and back (UTF-8), base64, case-insensitive comparison, splitting.
    /// </summary>
    internal static class StringUtil
    {
        /// <summary>The text from start up to (not including) end; end is clamped to the text's length.</summary>
        public static string Substring(string text, int start, int end)
        {
            if (end > text.Length) end = text.Length;
            if (start > end) return "";
            return text.Substring(start, end - start);
        }

        /// <summary>The text from start to its end ("" past the end).</summary>
        public static string SubstringFrom(string text, int start)
        {
            return start >= text.Length ? "" : text.Substring(start);
        }

        public static string V(string text, int start, int end) { return Substring(text, start, end); }

        public static string Nl(string text, int start) { return SubstringFrom(text, start); }

        /// <summary>The text between start and end; an end before start gives "".</summary>
        public static string Between(string text, int start, int end)
        {
            if (start < 0) start = 0;
            if (end < 0 || end < start) return "";
            return Substring(text, start, end);
        }

        public static byte[] ToBytes(string text) { return Encoding.UTF8.GetBytes(text ?? ""); }

        public static byte[] GetUtf8Bytes(string text) { return ToBytes(text); }

        public static byte[] Nc(string text) { return ToBytes(text); }

        public static byte[] NQ(string text) { return ToBytes(text); }

        public static string FromBytes(byte[] data) { return data == null ? "" : Encoding.UTF8.GetString(data); }

        public static string NJ(byte[] data) { return FromBytes(data); }

        public static string NT(byte[] data) { return FromBytes(data); }

        /// <summary>count bytes from offset as text.</summary>
        public static string Jt(byte[] data, int offset, int count) { return Encoding.UTF8.GetString(data, offset, count); }

        public static string h(byte[] data, int offset, int count) { return Jt(data, offset, count); }

        /// <summary>True when both byte arrays hold the same bytes.</summary>
        public static bool x(byte[] a, byte[] b)
        {
            if (a == null || b == null) return a == b;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) return false;
            return true;
        }

        public static byte[] DecodeBase64(byte[] data) { return Convert.FromBase64String(FromBytes(data)); }

        public static bool EqualsIgnoreCase(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        public static bool NP(string a, string b) { return EqualsIgnoreCase(a, b); }

        public static bool IsNullOrEmpty(string text) { return string.IsNullOrEmpty(text); }

        public static bool NF(string text) { return IsNullOrEmpty(text); }

        public static string ToHexString(byte[] data)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte b in data) builder.Append(b.ToString("x2"));
            return builder.ToString();
        }

        /// <summary>The parts of a text between separators; null for null text.</summary>
        public static string[] Split(string text, string separator)
        {
            if (text == null) return null;
            return text.Split(new string[] { separator }, StringSplitOptions.None);
        }

        public static string[] y(string text, string separator) { return Split(text, separator); }

        /// <summary>UTF-8 text of XML with its entities (&amp;amp; &amp;lt; ...) read back; the flags are not used.</summary>
        public static byte[] l(int flags, byte[] data)
        {
            return ToBytes(XmlResponseReader.UnescapeXml(FromBytes(data)));
        }

        public static string Nx(int value) { return value.ToString(); }

        /// <summary>A whole number from text; text that is no number gives 0.</summary>
        public static int c(string text)
        {
            int value;
            return int.TryParse((text ?? "").Trim(), out value) ? value : 0;
        }
    }
}
