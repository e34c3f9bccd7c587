/*
 * Base string field holding the current and original text, an optional length limit, and a flag
 * that decides whether an empty value is still written. DateField and TaxIdField replace SetText
 * to add their own checks.
 */
namespace QuickBooksConnector {
    using System;

    class TextField : FieldBase // Text
        {
            protected internal String Text;
        protected internal String OriginalText;
        protected internal int MaxLength2;
        internal bool IsPresent;

        internal TextField ()
        {
        }

        internal TextField (
            Object owner,
            String  initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, name, elementName, mode1, mode2, mode3)
        {
            this.Text = initialValue;
            OriginalText = initialValue;
            this.MaxLength2 = 0;
            this.IsPresent = true;
        }

        internal TextField (
            Object owner,
            String  initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3,
            int maxLength) : base (owner, name, elementName, mode1, mode2, mode3)
        {
            this.Text = initialValue;
            OriginalText = initialValue;
            this.MaxLength2 = maxLength;
            this.IsPresent = true;
        }

        /// <summary>
        /// Null becomes "". The limit in MaxLength2, where 0 means none, applies only when
        /// IsOwnerTransient() is true. A longer value is cut to the limit and stored before error
        /// 101 is raised, so the truncated text remains after the throw.
        /// </summary>
        internal virtual void SetText (String value)
        {
            if (value == null) {
                Text = "";
            }
            else if (! this.IsOwnerTransient ()) {
                Text = value;
            }
            else if (value.Length <= this.MaxLength2 || this.MaxLength2 == 0) {
                Text = value;
            }
            else {
                Text = StringUtil.V (value, 0, this.MaxLength2);
                throw new QbErrorException (101, "String " + value + " too long. Maximum length: " + this.MaxLength2);
            }
        }

        /// <summary>
        /// Marks the field specified before storing; SetValue stores without marking.
        /// </summary>
        internal void AssignText (String value)
        {
            this.SetSpecified (true);
            this.SetText (value);
        }

        internal override void SetValue (String value)
        {
            this.SetText (value);
        }

        internal String GetText ()
        {
            return Text;
        }

        internal override String GetXmlOrEmpty ()
        {
            return Text;
        }

        internal String GetOriginalText ()
        {
            return OriginalText;
        }

        internal override bool IsMissing ()
        {
            return ! Text.Equals (OriginalText);
        }

        internal override String BuildXml ()
        {
            // Text is escaped, and the element is left out only when IsPresent is false and the
            // text is empty.
            if (! GetOwner () && Text.Length == 0)
                return "";
            return "<" + this.GetElementName () + ">" + XmlResponseReader.EscapeXml (Text) + "</" + this.GetElementName () + ">";
        }

        /// <summary>
        /// This bool method hides FieldBase's owner accessor of the same name, so subclasses cast
        /// to FieldBase to reach the owner.
        /// </summary>
        public bool GetOwner ()
        {
            return IsPresent;
        }

        public void SetHasValue (bool value)
        {
            IsPresent = value;
        }
    }
}
