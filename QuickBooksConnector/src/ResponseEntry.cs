/*
 * Pairs a response group name with its XML text, and ListRequest fills its results with these. The
 * constructor takes the name first and the XML second. Only the XML has a getter, and Clone makes
 * a shallow MemberwiseClone.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class ResponseEntry: ICloneable {
        public Object Clone()
        {
            Object v = this.MemberwiseClone();
            return v;
        }
        private String xml = "";
        private String name = "";
        public ResponseEntry():this("","")
        {
        }
        public ResponseEntry(String a,String b)
        {
            this.xml = b;
            this.name = a;
        }
        public String GetXml()
        {
            String v = this.xml;
            return v;
        }
        
    }
}
