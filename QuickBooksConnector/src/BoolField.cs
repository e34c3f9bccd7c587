/*
 * Boolean field that writes its value as "1" or "0" inside its element. A changed flag records
 * whether a value has been assigned since construction or the last IsOwnerSelected call, and
 * IsMissing reports that flag.
 */
namespace QuickBooksConnector {
    using System;

    sealed class BoolField
        :FieldBase
        {
            private bool current;
        private bool initial;
        private bool changed;

        internal BoolField (
            Object owner,
            bool      initialValue,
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
            this.current = initialValue;
            initial      = initialValue;
        }

        internal void SetValueInternal (bool value)
        {
            this.current = value;
            changed = true; 
        }

        internal void SetValue (bool value)
        {
            this.SetSpecified (true);
            SetValueInternal (value);
        }

        /// <summary>
        /// Accepts only true, True, false, False, 1 and 0; other spellings such as TRUE or yes
        /// raise error 107. An empty string leaves both the value and the changed flag as they are.
        /// Unlike SetValue(bool), this does not mark the field specified.
        /// </summary>
        internal override void SetValue (String value)
        {
            if (value.Equals ("")) {
                return;
            }
            if (value.Equals ("true")) {
                this.current = true;
            }
            else if (value.Equals ("True")) {
                this.current = true;
            }
            else if (value.Equals ("false")) {
                this.current = false;
            }
            else if (value.Equals ("False")) {
                this.current = false;
            }
            else if (value.Equals ("1")) {
                this.current = true;
            }
            else if (value.Equals ("0")) {
                this.current = false;
            }
            else {
                throw new QbErrorException (107, "Failure to parse " + value + " as boolean (must be 'true' or 'false')");
            }
            changed = true;
        }

        internal override String GetXmlOrEmpty ()
        {
            String fieldValue;
            if (this.current) {
                fieldValue = "1";
            }
            else {
                fieldValue = "0";
            }
            return fieldValue;
        }

        internal bool GetMaxLength ()
        {
            return this.current;
        }
 
        internal override bool IsMissing ()
        {
            return changed;
        }
 
        /// <summary>
        /// Built on GetXmlOrEmpty, so the element is always written with 1 or 0, even when no value
        /// was ever assigned.
        /// </summary>
        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () +
                       ">" + GetXmlOrEmpty () + "</" +
                             this.GetElementName () +
                             ">";
            return xml;
        }

        /// <summary>
        /// Clears only the changed flag; the value is kept.
        /// </summary>
        internal void IsOwnerSelected ()
        {
            changed = false;
        }
        }
}
