/*
 * Integer field whose value selects one of a fixed set of option strings, with index 0 as the
 * empty option. The option text, not the number, is written into the element. Text input is
 * matched against the options before being tried as a number.
 */
namespace QuickBooksConnector {
    using System;

    sealed class EnumField:IntField
    {
        internal String[] options;
        internal int       maxIndex;
        internal bool isPresent;

        internal EnumField (
            Object owner,
            int       initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3,
            int optionCount) : base (owner, initialValue, name, elementName, mode1, mode2, mode3)
        {
            // One extra slot for index 0, so legal values run from 0 to optionCount. Slots 1 to
            // optionCount must all be filled through SetOption before SetValue(String) is called,
            // because it calls Equals on every slot.
            this.options = new String[optionCount + 1];
            this.options[0] = "";
            this.maxIndex    = optionCount;
            isPresent = true;
        }
        
        internal void SetOption (String option, int i)
        {
            this.options[i] = option;
        }
        
        internal override String GetXmlOrEmpty ()
        {
            if (Value < 0 || Value > maxIndex)
                return "Internal error! Malformed enumerated field!";
            return options[Value];
        }

        internal override void SetValue (int value)
        {
            // The range check comes before SetSpecified, so a rejected value leaves the field
            // unmarked.
            if (value < 0 || value > maxIndex)
                throw new QbErrorException (104, "Illegal value " + value + " for enumerated field " + this.GetElementName ());
            
            this.SetSpecified (true);
            SetRawValue (value);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. A number that parses but is out of range is
        /// already stored in Value when error 104 is raised.
        /// </summary>
        internal override void SetValue (String value)
        {
            if (value.Equals (""))
                return;
            bool found = false;
            for (int i = 0; i < maxIndex + 1; i ++)
                if (this.options[i].Equals (value)) {
                    found = true;
                    Value  = i;
                    break;
                }
            if (! found)
                try {
                    Value = Int32.Parse (value.Trim ());
                }
                catch (FormatException) {
                    Value = 0;
                    throw new QbErrorException (104, "Unrecognized value " + value + " in enumerated field "  + this.GetElementName ());
                }
            if (Value < 0 || Value > maxIndex)
                throw new QbErrorException (104, "Illegal value " + value + " for enumerated field "  + this.GetElementName ());
        }

        internal override String BuildXml ()
        {
            // The element is left out only when isPresent is false and the chosen option text is
            // empty.
            if (!    GetOwner ()  &&
                GetXmlOrEmpty ().Length == 0)
                return "";
            return "<" + this.GetElementName () +
                   ">" + GetXmlOrEmpty () + "</" +
                         this.GetElementName () +
                         ">";
        }

        internal void r (int value)
        {
            SetValue (value);
        }

        /// <summary>The option's number (0: none).</summary>
        internal int J ()
        {
            return GetValue ();
        }

        public bool GetOwner ()
        {
            return isPresent;
        }
        
        public void SetHasValue (bool value)
        {
            isPresent = value;
        }
    }
}
