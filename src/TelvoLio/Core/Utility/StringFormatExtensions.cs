using System.Text;

namespace TelvoLio.Core.Utility
{
    public static class StringFormatExtensions
    {
        /// <summary>
        /// Puts the digits of the text into the places marked '#' of the format ("+# (###) ###-####");
        /// with an empty format the text is returned as it is.
        /// </summary>
        public static string GetFormatIntlTelephone(this string text, string format)
        {
            if (string.IsNullOrEmpty(format) || text == null)
                return text;
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (char.IsDigit(c))
                    digits.Append(c);
            }
            StringBuilder result = new StringBuilder();
            int next = 0;
            foreach (char c in format)
            {
                if (c == '#')
                {
                    if (next >= digits.Length)
                        break;
                    result.Append(digits[next++]);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
