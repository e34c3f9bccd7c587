using System;
using System.Text;
using evdefen.api;

namespace QuickBooksConnector
{
    /// <summary>
    /// Reads an XML text (qbXML requests and responses, field values) into elements that keep
    /// their place in the text, and walks them by path: "/A/B" the first B under the root A,
    /// "/[1]" the first element, "/A/[2]" A's second child, "/A/B[2]" A's second B, ".." up.
    /// The current element's attributes, children, text and XML are then read.
    /// Text and attribute values are returned as written; callers decode entities (UnescapeXml).
    /// </summary>
    internal class XmlParser
    {
        /// <summary>The parsed text.</summary>
        protected string cvh;
        private XmlNode document;
        private XmlNode current;
        private string currentPath = "";
        private bool buildDom = true;
        private ParserCallbacks callbacks;
        private bool reportEvents = true;
        private XmlNode started;

        public XmlParser(string text, object owner)
        {
            if (text != null)
                Parse(text);
        }

        /// <summary>A parser that reports what it reads to the callbacks as it goes.</summary>
        public XmlParser(ParserCallbacks callbacks, object owner)
        {
            this.callbacks = callbacks;
        }

        /// <summary>Whether the callbacks are told of each element and text (on by default).</summary>
        public void tt(bool value) { reportEvents = value; }

        /// <summary>An attribute of the element whose start is being reported ("" when it has none of the name).</summary>
        public string tC(string name)
        {
            if (started != null)
                foreach (aDf attribute in started.w)
                    if (attribute.m() == name)
                        return attribute.d();
            return "";
        }

        private bool Reporting { get { return callbacks != null && reportEvents; } }

        private void ReportText(string text)
        {
            if (Reporting && text.Length > 0)
                callbacks.OnCharacters(StringUtil.ToBytes(text));
        }

        /// <summary>The parsed text from start to end.</summary>
        protected string S(int start, int end)
        {
            return cvh.Substring(start, end - start);
        }

        public void Reset()
        {
            cvh = null;
            document = null;
            current = null;
            currentPath = "";
        }

        public void x() { Reset(); }

        public void SetBuildDom(bool value) { buildDom = value; }

        public void tY(bool value) { SetBuildDom(value); }

        /// <summary>Parses text; text that is not well-formed XML gives QbException 901.</summary>
        public void Parse(string text)
        {
            cvh = text ?? "";
            document = new XmlNode();
            int pos = 0;
            XmlNode open = document;
            try
            {
                while (pos < cvh.Length)
                {
                    int lt = cvh.IndexOf('<', pos);
                    if (lt == -1)
                    {
                        if (open != document) { open.text += cvh.Substring(pos); ReportText(cvh.Substring(pos)); }
                        break;
                    }
                    if (lt > pos && open != document)
                    {
                        open.text += cvh.Substring(pos, lt - pos);
                        ReportText(cvh.Substring(pos, lt - pos));
                    }
                    if (Starts(lt, "<?"))
                        pos = End(cvh.IndexOf("?>", lt), lt) + 2;
                    else if (Starts(lt, "<!--"))
                        pos = End(cvh.IndexOf("-->", lt), lt) + 3;
                    else if (Starts(lt, "<![CDATA["))
                    {
                        int end = End(cvh.IndexOf("]]>", lt), lt);
                        if (open != document) open.text += cvh.Substring(lt + 9, end - lt - 9);
                        pos = end + 3;
                    }
                    else if (Starts(lt, "<!"))
                        pos = End(cvh.IndexOf('>', lt), lt) + 1;
                    else if (Starts(lt, "</"))
                    {
                        int gt = End(cvh.IndexOf('>', lt), lt);
                        string name = cvh.Substring(lt + 2, gt - lt - 2).Trim();
                        if (open == document || open.name != name)
                            throw new QbException(901, "XML error: unexpected end tag </" + name + ">.");
                        if (Reporting)
                            callbacks.OnEndElement("", name, name, false);
                        open.K = lt;
                        open.dmv = gt + 1;
                        open = open.parent;
                        pos = gt + 1;
                    }
                    else
                    {
                        int gt = TagEnd(lt);
                        bool empty = cvh[gt - 1] == '/';
                        XmlNode node = ReadTag(cvh.Substring(lt + 1, (empty ? gt - 1 : gt) - lt - 1));
                        node.q = lt;
                        node.X = gt + 1;
                        node.parent = open;
                        open.children.Add(node);
                        if (Reporting)
                        {
                            started = node;
                            callbacks.OnStartElement("", node.name, node.name, empty);
                            started = null;
                            if (empty)
                                callbacks.OnEndElement("", node.name, node.name, true);
                        }
                        if (empty)
                        {
                            node.K = gt + 1;
                            node.dmv = gt + 1;
                        }
                        else
                            open = node;
                        pos = gt + 1;
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new QbException(901, "XML error: the text ends inside a tag.");
            }
            if (open != document)
                throw new QbException(901, "XML error: element <" + open.name + "> is not closed.");
            if (document.children.Count == 0)
                throw new QbException(901, "XML error: no element found.");
            current = document;
            currentPath = "/";
        }

        public void tN(string text) { Parse(text); }

        private bool Starts(int at, string text)
        {
            return string.CompareOrdinal(cvh, at, text, 0, text.Length) == 0;
        }

        private static int End(int found, int from)
        {
            if (found == -1) throw new QbException(901, "XML error: unterminated markup at " + from + ".");
            return found;
        }

        /// <summary>The '>' closing the tag at lt, skipping quoted attribute values.</summary>
        private int TagEnd(int lt)
        {
            char quote = '\0';
            for (int i = lt + 1; i < cvh.Length; i++)
            {
                char c = cvh[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '"' || c == '\'') quote = c;
                else if (c == '>') return i;
            }
            throw new QbException(901, "XML error: unterminated tag at " + lt + ".");
        }

        private static XmlNode ReadTag(string tag)
        {
            XmlNode node = new XmlNode();
            int i = 0;
            while (i < tag.Length && !char.IsWhiteSpace(tag[i])) i++;
            node.name = tag.Substring(0, i);
            while (i < tag.Length)
            {
                while (i < tag.Length && char.IsWhiteSpace(tag[i])) i++;
                int eq = tag.IndexOf('=', i);
                if (eq == -1) break;
                string name = tag.Substring(i, eq - i).Trim();
                int start = eq + 1;
                while (start < tag.Length && char.IsWhiteSpace(tag[start])) start++;
                if (start >= tag.Length) break;
                char quote = tag[start];
                int end;
                string value;
                if (quote == '"' || quote == '\'')
                {
                    end = tag.IndexOf(quote, start + 1);
                    if (end == -1) end = tag.Length;
                    value = tag.Substring(start + 1, end - start - 1);
                    i = end + 1;
                }
                else
                {
                    end = start;
                    while (end < tag.Length && !char.IsWhiteSpace(tag[end])) end++;
                    value = tag.Substring(start, end - start);
                    i = end;
                }
                node.w.Add(new aDf(name, value));
            }
            return node;
        }

        /// <summary>The element a path leads to, or null.</summary>
        private XmlNode Find(string path)
        {
            if (document == null || path == null) return null;
            XmlNode node = path.StartsWith("/") ? document : current;
            foreach (string part in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == ".") continue;
                if (part == "..") { node = node.parent ?? node; continue; }
                string name = part;
                int index = 1;
                int open = part.IndexOf('[');
                if (open != -1 && part.EndsWith("]"))
                {
                    if (!int.TryParse(part.Substring(open + 1, part.Length - open - 2), out index)) return null;
                    name = part.Substring(0, open);
                }
                XmlNode found = null;
                int seen = 0;
                foreach (XmlNode child in node.children)
                {
                    if ((name.Length == 0 || name == "*" || child.name == name) && ++seen == index)
                    {
                        found = child;
                        break;
                    }
                }
                if (found == null) return null;
                node = found;
            }
            return node;
        }

        /// <summary>Moves to the element at path; a path that leads nowhere gives QbException 902.</summary>
        public void SetXPath(string path)
        {
            XmlNode node = Find(path);
            if (node == null)
                throw new QbException(902, "XPath not found: " + path);
            current = node;
            currentPath = path;
        }

        public void tp(string path) { SetXPath(path); }

        /// <summary>Moves to the element at path when there is one.</summary>
        public bool SelectPath(string path)
        {
            XmlNode node = Find(path);
            if (node == null) return false;
            current = node;
            currentPath = path;
            return true;
        }

        public bool HasXPath(string path) { return Find(path) != null; }

        public bool tG(string path) { return HasXPath(path); }
        public bool tw(string path) { return HasXPath(path); }

        public string GetXPath() { return currentPath; }

        private XmlNode Current()
        {
            if (current == null) throw new QbException(902, "No XML document has been parsed.");
            return current;
        }

        public ObjectList GetChildren() { return Current().children; }

        /// <summary>The element of the path, or null when there is none.</summary>
        public XmlNode SelectNode(string path) { return Find(path); }

        /// <summary>The element the path points at.</summary>
        public XmlNode H { get { return Current(); } }

        public ObjectList GetChildElements() { return GetChildren(); }

        public ObjectList n() { return GetChildren(); }

        public int GetChildCount() { return Current().children.Count; }

        public string GetElementName() { return Current().name; }
        public string PP() { return GetElementName(); }

        /// <summary>The current element's text as written.</summary>
        public string GetText() { return Current().text; }

        public string PH() { return GetText(); }
        public string Z() { return GetCurrentXml(); }

        /// <summary>The current element's content as written (the XML between its tags).</summary>
        public string GetCurrentXml()
        {
            XmlNode node = Current();
            return node == document ? cvh : S(node.X, node.K);
        }

        public int GetAttributeCount() { return Current().w.Count; }
        public int c() { return GetAttributeCount(); }

        public string GetAttributeName(int index) { return ((aDf)Current().w[index]).m(); }
        public string tf(int index) { return GetAttributeName(index); }

        public string GetAttributeValue(int index) { return ((aDf)Current().w[index]).d(); }

        public string tL(int index) { return GetAttributeValue(index); }

        /// <summary>The value of the named attribute of the current element, "" when absent.</summary>
        public string GetAttribute(string name)
        {
            foreach (aDf attribute in Current().w)
                if (attribute.m() == name) return attribute.d();
            return "";
        }
    }
}
