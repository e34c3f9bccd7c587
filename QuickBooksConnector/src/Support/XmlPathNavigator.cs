namespace QuickBooksConnector
{
    /// <summary>
    /// Walks an XML text by path (see XmlParser): "/" is the root element, "/A/B[2]" A's second B, "/A/[2]" A's second
    /// child, ".." up; the current element's text, XML, name, children and attributes are read.
    /// </summary>
    internal sealed class XmlPathNavigator : XmlParser
    {
        public XmlPathNavigator() : base((string)null, null)
        {
        }

        public void Qy(string xml) { Parse(xml); }

        /// <summary>Moves to the element of the path ("/" the root element); a path with no element throws.</summary>
        public void QL(string path) { SetXPath(path == "/" ? "/[1]" : path); }

        public void Q(bool buildDom) { SetBuildDom(buildDom); }
        public void SetConfig(string setting) { }
        public void QH(string setting) { SetConfig(setting); }

        /// <summary>The current element's text (as written), XML, name and path.</summary>
        public string m() { return GetText(); }
        public string c() { return GetCurrentXml(); }
        public string T() { return GetElementName(); }
        public string l() { return GetXPath(); }

        /// <summary>The current element's children: how many, and a child's name and text (from 0).</summary>
        public int P() { return GetChildCount(); }
        public string S(int index) { return ((XmlNode)GetChildren().GetItem(index)).GetName(); }
        public string Z(int index) { return ((XmlNode)GetChildren().GetItem(index)).GetText(); }
    }
}
