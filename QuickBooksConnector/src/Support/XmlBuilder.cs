using System.Text;

namespace QuickBooksConnector
{
    /// <summary>Builds text piece by piece: an operation's description, a request or a log entry.</summary>
    internal sealed class XmlBuilder
    {
        private readonly StringBuilder text = new StringBuilder();

        /// <summary>Appends the text.</summary>
        public XmlBuilder XI(string value)
        {
            text.Append(value);
            return this;
        }

        /// <summary>Appends a value as its text.</summary>
        public XmlBuilder XI(object value) { return XI(value == null ? null : value.ToString()); }

        public XmlBuilder Append(string value) { return XI(value); }

        /// <summary>Appends the text and a line break.</summary>
        public XmlBuilder AppendLine(string value) { return XI(value).XI("\r\n"); }

        /// <summary>Inserts the text at the position.</summary>
        public XmlBuilder Insert(int index, string value)
        {
            text.Insert(index, value);
            return this;
        }

        /// <summary>The length of the text built.</summary>
        public int l() { return text.Length; }
        public int Length() { return l(); }

        /// <summary>Cuts the text to the length (0 clears it).</summary>
        public void b(int length) { text.Length = length; }

        public override string ToString() { return text.ToString(); }
    }
}
