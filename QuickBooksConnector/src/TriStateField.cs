/*
 * Three-valued boolean: 0 is unset, 1 true and 2 false. Unlike BoolField, it writes "true" or
 * "false", and an empty element when unset. IsMissing is true once the state is anything but
 * unset.
 */
namespace QuickBooksConnector {
    using System;

    sealed class TriStateField:FieldBase
    {
            private    int state = 0;
        private int originalState = 0;

        internal TriStateField ()
        {
        }

        internal TriStateField (
            Object owner,
            int initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, name, elementName, mode1, mode2, mode3)
        {
            this.state = initialValue;
            originalState = initialValue;
        }


        /// <summary>
        /// SetSpecified runs before the range check, so a rejected value still leaves the field
        /// marked as specified while the old state is kept.
        /// </summary>
        internal void SetState2 (int value)
        {
            this.SetSpecified (true);
            if (value < 0 || value > 2)
                throw new QbErrorException (104, "Illegal value " + value + " for enumerated field " + this.GetElementName ());
            state = value;
        }

        /// <summary>
        /// Only the first character counts: "True", "t" and "1" give 1, "False" and "0" give 2, and
        /// "Tuesday" also gives 1. Null or empty resets to unset, and any other first character
        /// raises error 107.
        /// </summary>
        internal override void SetValue (String value)
        {
            if (value == null ||
                value.Length == 0){
                state = 0;  
            }
            else {
                switch (value[0]) {
                    case '1':
                    case 'T':
                    case 't':
                        state = 1;
                        break;

                    case '0':
                    case 'F':
                    case 'f':
                        state = 2;
                        break;

                    default:
                        throw new QbErrorException (107, "Failure to parse " + value + " as boolean (must be 'true' or 'false')");
                }
            }
        }

        internal override String GetXmlOrEmpty ()
        {
            switch (state) {
                case 0: 
                    return "";

                case 1: 
                    return "true";

                case 2: 
                    return "false";

                default: 
                    return "";
            }
        }

        internal int GetState2 ()
        {
            return state;
        }

        internal override bool IsMissing ()
        {
            return state > 0;
        }
 
        /// <summary>
        /// The element is always written, with empty content while unset.
        /// </summary>
        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () +
                       ">" + GetXmlOrEmpty () + "</" +
                             this.GetElementName () +
                             ">";
            return xml;
        }

        }
}
