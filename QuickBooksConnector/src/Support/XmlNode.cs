using evdefen.api;

namespace QuickBooksConnector
{
    /// <summary>
    /// One element read by XmlParser: its name, attributes (w, a list of aDf), child elements,
    /// its text as written, and where it stands in the parsed text: q..dmv the whole element,
    /// X..K its content between the tags.
    /// </summary>
    internal sealed class XmlNode
    {
        public int q, dmv, X, K;
        public ObjectList w = new ObjectList();
        internal readonly ObjectList children = new ObjectList();
        internal string name = "";
        internal string text = "";
        internal XmlNode parent;

        /// <summary>The element's name.</summary>
        public string V() { return name; }

        public string GetName() { return name; }

        /// <summary>The element's text as written (entities not decoded).</summary>
        public string W() { return text; }

        public string GetText() { return text; }

        public string GetValue() { return text; }

        /// <summary>The child elements.</summary>
        public ObjectList n() { return children; }

        /// <summary>The first child element of the name, or null.</summary>
        public XmlNode FindChild(string name)
        {
            foreach (XmlNode child in children)
                if (child.name == name)
                    return child;
            return null;
        }

        public int ChildCount() { return children.Count; }
        public int x() { return children.Count; }

        public int GetChildCount() { return children.Count; }
    }
}
