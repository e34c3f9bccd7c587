/*
 * Reference to another record, either by ListID or by FullName. Each setter stores one form and
 * resets the other to the constructor's initial value, so after a setter call at most one differs
 * from it. BuildXml then writes a single child element, choosing between the two by
 * IsOwnerSelected.
 */
namespace QuickBooksConnector {
    using System;

    sealed class ReferenceField:FieldBase
    {
            private String listId;
        private String fullName;
        private String emptyValue;

        internal ReferenceField (
            Object owner,
            String  initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (
            owner,
            name,
            elementName,
            mode1,
            mode2,
            mode3)
        {
            this.listId = initialValue;
            this.fullName = initialValue;
            emptyValue = initialValue;
        }

        internal void SetMaxVersion (String value)
        {
            if (value == null) {
                value = "";
            }
            listId = value;
            fullName = this.emptyValue;
            this.SetSpecified (true);
        }

        internal void SetFullName (String value)
        {
            if (value == null) {
                value = "";
            }
            listId = this.emptyValue;
            fullName = value;
            this.SetSpecified (true);
        }

        internal String GetListId ()
        {
            return listId;
        }

        internal String GetMaxLength ()
        {
            return fullName;
        }

        /// <summary>
        /// Reads both parts from a response fragment holding ListID and FullName elements. Both are
        /// reset first, so a missing tag leaves its part at the initial value. 8 and 10 are the
        /// lengths of "&lt;ListID&gt;" and "&lt;FullName&gt;". Only the first tag of each kind is
        /// used, and only FullName is unescaped.
        /// </summary>
        internal override void SetValue (String value)
        {
            listId = this.emptyValue;
            fullName = this.emptyValue;
            if (!    value.Equals ("")) {
                value = value.Trim ();
                int start = value.IndexOf ("<ListID>");
                if (start != -1) {
                    int end = value.IndexOf ("</ListID>");
                    if (end != -1) {
                        listId = StringUtil.V (value, start + 8, end);
                    }
                }
                start = value.IndexOf ("<FullName>");
                if (start != -1) {
                    int end = value.IndexOf ("</FullName>");
                    if (end != -1) {
                        this.fullName = XmlResponseReader.UnescapeXml (StringUtil.V (value, start + 10, end));
                    }
                }
            }
        }

        /// <summary>
        /// Any QbException from BuildXml yields an empty string instead of propagating.
        /// </summary>
        internal override String GetXmlOrEmpty ()
        {
            try {
                return this.BuildXml ();
            }
            catch (QbException) {
                return "";
            }
        }

        internal override bool IsMissing ()
        {
            return ! listId.Equals (this.emptyValue) || ! fullName.Equals (this.emptyValue);
        }

        /// <summary>
        /// When IsOwnerSelected() is true, FullName wins, and ListID is written only if FullName is
        /// at its initial value; otherwise ListID wins. If both are at the initial value, that
        /// value is still written, as ListID in the first case and as FullName in the second. Only
        /// FullName is escaped.
        /// </summary>
        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () + ">";
            if (this.IsOwnerSelected ()) {
                if (! fullName.Equals (this.emptyValue)) {
                    xml = xml + "<FullName>" + XmlResponseReader.EscapeXml (fullName) + "</FullName>";
                }
                else {
                    xml = xml + "<ListID>" + listId + "</ListID>";
                }
            }
            else {
                if (! listId.Equals (this.emptyValue)) {
                    xml = xml + "<ListID>" + listId + "</ListID>";
                }
                else {
                    xml = xml + "<FullName>" + XmlResponseReader.EscapeXml (fullName) + "</FullName>";
                }
            }
            xml = xml + "</" + this.GetElementName () + ">";

            return xml;
        }
        }
}
