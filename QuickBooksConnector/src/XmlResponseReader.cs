/*
 * An XML parser subclass with static helpers that convert between plain text and XML-escaped text,
 * plus lookups for a node's text and named children. UnescapeXml walks the input once, replacing
 * the five named entities and decimal character references. EscapeXml escapes markup characters,
 * turns characters above 127 into decimal references, and drops control characters other than tab,
 * newline and carriage return. Both leave a sequence starting with "&#x" untouched, so hexadecimal
 * references pass through either way unchanged.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class XmlResponseReader : XmlParser {
        public XmlResponseReader(): base((string)null, new Object())
        {
        }
        public static String UnescapeXml(String a)
        {
            String v = "";
            int i = 0;
            // An "&" that starts no recognized entity is copied as is, so "a & b" comes back
            // unchanged.
            while (i < a.Length) {
                if (a[i] == '&') {
                    // Each match advances by the entity length minus one, because the loop's
                    // closing i++ supplies the final step. For example, "&lt;" at i = 0 leaves i
                    // at 4 for the next character.
                    if (StringUtil.V(a,i, i + 4).Equals("&lt;")) {
                        v = v + '<';
                        i += 3;
                    }
                    else if (StringUtil.V(a,i, i + 4).Equals("&gt;")) {
                        v = v + '>';
                        i += 3;
                    }
                    else if (StringUtil.V(a,i, i + 5).Equals("&amp;")) {
                        v = v + '&';
                        i += 4;
                    }
                    else if (StringUtil.V(a,i, i + 6).Equals("&apos;")) {
                        v = v + '\'';
                        i += 5;
                    }
                    else if (StringUtil.V(a,i, i + 6).Equals("&quot;")) {
                        v = v + '\"';
                        i += 5;
                    }
                    else if (StringUtil.V(a,i, i + 3).ToLower().Equals("&#x")) {
                        // Only the "&" is emitted here and i is not moved, so the loop then copies
                        // "#x41;" character by character and "&#x41;" comes out as it went in.
                        v = v + '&';
                    }
                    else if (i + 1 < a.Length && a[i + 1] == '#') {
                        if (i + 2 < a.Length) {
                            int e = a.IndexOf(';',i + 2);
                            if (e != - 1) {
                                bool empty = false;
                                try {
                                    String b = StringUtil.V(a,i + 2, e);
                                    if (b.Length == 0) {
                                        empty = true;
                                    }
                                    else {
                                        // A body that does not parse as an int keeps its '&' and i,
                                        // so "&#abc;" is copied as plain text. An empty body "&#;"
                                        // keeps i, so the "#;" that follows is copied as plain text.
                                        int n = int.Parse(b);
                                        // Values above 0xFFFF become a surrogate pair through
                                        // ConvertFromUtf32. A value above 0x10FFFF makes it throw,
                                        // and the catch turns that into a literal "&".
                                        v = v + (n > 0xFFFF ? char.ConvertFromUtf32(n) : ((char)n).ToString());
                                    }
                                }
                                catch (System.Exception) {
                                    v = v + '&';
                                    empty = true;
                                }
                                if (!empty) {
                                    // Jumping to the ";" lets the closing i++ step past the whole
                                    // reference. For "&#65;" at i = 0, e is 4, "A" is appended and
                                    // the next character read is at 5.
                                    i = e;
                                }
                            }
                        }
                    }
                    else
                    {
                        v = v + '&';
                    }
                }
                else {
                    v = v + a[i];
                }
                i++;
            }
            String w = v;
            return w;
        }
        public static String EscapeXml(String a)
        {
            String v = "";
            int i = 0;
            while (i < a.Length) {
                char c = a[i];
                // A character above 127 becomes a decimal reference, so "é" gives "&#233;". A
                // surrogate pair becomes one reference for the full code point, and the extra i++
                // skips its low half.
                if (c > 127) {
                    if (char.IsSurrogatePair(a, i)) {
                        v = v + "&#" + char.ConvertToUtf32(a, i) + ";";
                        i++;
                    }
                    else {
                        v = v + "&#" + (int)c + ";";
                    }
                }
                else if (c < ' ') {
                    if (c == '\t' || c == '\n' || c == '\r') {
                        v = v + c;
                    }
                }
                else {
                    switch (a[i])
                    {
                        case '<':
                            v += "&lt;";
                            break;
                        case '>':
                            v += "&gt;";
                            break;
                        case '\'':
                            v += "&apos;";
                            break;
                        case '\"':
                            v += "&quot;";
                            break;
                        case '&':
                            // An "&" followed by "#x" or "#X" stays bare so hexadecimal references
                            // survive. Every other "&" becomes "&amp;", including one that starts
                            // a decimal reference.
                            if (i + 2 < a.Length && a[i + 1] == '#' && (a[i + 2] == 'x' || a[i + 2] == 'X')) {
                                v = v + '&';
                            }
                            else
                            {
                                v += "&amp;";
                            }
                            break;
                        default:
                            v = v + a[i];
                            break;
                    }
                }
                i++;
            }
            String w = v;
            return w;
        }
        /// <summary>
        /// Escapes the input and discards the result.
        /// </summary>
        public static void TestEscape(String a)
        {
            String v = EscapeXml(a);
        }
        /// <summary>
        /// This method and GetNodeText both return an empty string when the node or cvh is null,
        /// and differ only in which node members they pass to S. ParseResults uses GetNodeText for
        /// an entry's XML and this method for the body of a failed entry.
        /// </summary>
        public String GetNodeValue(XmlNode a)
        {
            String v;
            if (a == null || cvh == null) {
                v = "";
            }
            else
            {
                v = this.S(a.q,a.dmv);
            }
            return v;
        }
        public String GetNodeText(XmlNode a)
        {
            String v;
            if (a == null || cvh == null) {
                v = "";
            }
            else
            {
                v = this.S(a.X,a.K);
            }
            return v;
        }
        /// <summary>
        /// Returns d() of the first entry in w whose m() equals v. A null node, a null list or no
        /// match gives an empty string, which ParseResults treats as a failure when looking up
        /// statusCode.
        /// </summary>
        public String FindChildValue(XmlNode a, String v)
        {
            String w;
            if (a == null || a.w == null)
            {
                w = "";
            }
            else {
                int i = 0;
                while (i < a.w.b()) {
                    aDf j = (aDf)a.w.h(i);
                    if (j.m().Equals(v)) {
                        w = j.d();
                        return w;
                    }
                    i++;
                }
                w = "";
            }
            return w;
        }
        
    }
}
