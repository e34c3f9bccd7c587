/*
 * Numeric amount kept as the text it was given rather than as a number. float.Parse only confirms
 * that the text is numeric, and that same text is later written into the element.
 */
namespace QuickBooksConnector {
    using System;

    sealed class DecimalField:FieldBase
    {
            protected internal String Amount;
        protected internal String OriginalAmount;

        internal DecimalField ()
        {
        }


 
        internal DecimalField (
            Object owner,
            String  initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, name, elementName, mode1, mode2, mode3)
        {
            Amount  = initialValue;
            this.OriginalAmount = initialValue;
        }

        internal void SetAmount (String value)
        {
            this.SetSpecified (true);
            SetAmountValue (value);
        }

        /// <summary>
        /// Null or empty clears the amount to "". A FormatException from float.Parse becomes error
        /// 108 and leaves Amount unchanged. This does not mark the field specified; SetAmount does.
        /// </summary>
        internal override void SetValue (String value)
        {
            if (value == null ||
                value.Equals ("")) {
                Amount = "";
                return;
            }
        
            float parsed;
            try {
                parsed = float.Parse (value);
            }
            catch (FormatException) {
                throw new QbErrorException (108, "Internal Error: Failure to parse float " + value);
            }
            Amount = value;
        }

        internal void SetAmountValue (String value)
        {
            SetValue (value);       
        }

        internal String GetMinLength ()
        {
            return Amount;
        }

        internal String IsOwnerTransient ()
        {
            return OriginalAmount;
        }

        internal override String GetXmlOrEmpty ()
        {
            return Amount;
        }

        /// <summary>
        /// True when the text differs from the constructor's text, so "1.0" against "1" counts as a
        /// change.
        /// </summary>
        internal override bool IsMissing ()
        {
            return ! Amount.Equals (OriginalAmount);
        }

        /// <summary>
        /// Amount is inserted as is, without escaping.
        /// </summary>
        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () +
                       ">" + Amount + "</" +
                             this.GetElementName () +
                             ">";
            return xml;
        }
        }
}
