/*
 * Base integer field keeping the current and original values; IsMissing reports whether they
 * differ. The subclasses DurationField and EnumField change how the value is read and written.
 */
namespace QuickBooksConnector {
    using System;

    class IntField : FieldBase
    {
            protected internal int Value;
        protected internal int OriginalValue;

        internal IntField ()
        {
        }


        internal IntField (
            Object owner,
            int       initialValue,
            String name,
          String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, name, elementName, mode1, mode2, mode3)
        {
            Value = initialValue;
            OriginalValue = initialValue;
        }


        internal void SetRawValue (int value)
        {
            Value = value;
        }

        internal virtual void SetValue (int value)
        {
            this.SetSpecified (true);
            SetRawValue (value);
        }

        /// <summary>
        /// An empty string leaves the value unchanged, surrounding spaces are trimmed, and a
        /// FormatException becomes error 105. Unlike SetValue(int), this does not mark the field
        /// specified.
        /// </summary>
        internal override void SetValue (String value)
        {
            int parsed;
            if (value.Equals (""))
                return;
            try {
                parsed = Int32.Parse (value.Trim ());
            }
            catch (FormatException) {
                parsed = 0;
                throw new QbErrorException (105, "Failure to parse integer " + value);
            }
            Value = parsed;
        }

        internal override String GetXmlOrEmpty ()
        {
            return "" + Value;
        }

        internal int GetValue ()
        {
            return Value;
        }

        internal override bool IsMissing ()
        {
            return Value != OriginalValue;
        }

        /// <summary>
        /// Writes Value directly rather than through GetXmlOrEmpty, which is why DurationField and
        /// EnumField override BuildXml as well.
        /// </summary>
        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () +
                       ">" + Value + "</" +
                               this.GetElementName () +
                               ">";
            return xml;
        }
        }
}
