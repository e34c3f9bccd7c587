using System.Text;

namespace QuickBooksConnector
{
    /// <summary>Collects the pieces of a qbXML request; the pieces are already escaped by their fields.</summary>
    internal sealed class EscapedStringBuilder
    {
        private readonly StringBuilder builder = new StringBuilder();

        public EscapedStringBuilder Append(string text)
        {
            builder.Append(text);
            return this;
        }

        public EscapedStringBuilder sN(string text) { return Append(text); }

        public EscapedStringBuilder sN(char c)
        {
            builder.Append(c);
            return this;
        }

        public string E()
        {
            return builder.ToString();
        }

        public string Build()
        {
            return builder.ToString();
        }

        public string GetResult()
        {
            return builder.ToString();
        }

        public string GetString()
        {
            return builder.ToString();
        }

        public override string ToString()
        {
            return builder.ToString();
        }
    }
}
