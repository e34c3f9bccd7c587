/*
 * Holds one contact entry made of a name and a value, each stored in its own TextField. Callers
 * read and write the two parts through paired get and set methods. IsLocked produces the entry's
 * XML: it either returns a stored raw override or builds the element from the two fields.
 */
using System;
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class AdditionalContactRef : AddModCompositeField, System.ICloneable
    {

        private TextField contactName;

        private TextField contactValue;

        public AdditionalContactRef()
        {
            Initialize("AdditionalContactRef", 1, 1, 2);
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy shares the same contactName and
        /// contactValue TextField objects with the original. Edits made through either copy are
        /// seen by both.
        /// </summary>
        public object Clone()
        {
            object copy = MemberwiseClone();
            return copy;
        }

        public override string GetElementType()
        {
            string type = "AdditionalContactRef";
            return type;
        }

        /// <summary>
        /// Creates the two child fields. FieldCount is reset to 0 and then increments as each field
        /// is stored, ending at 2.
        /// </summary>
        protected internal override void OnInitialized()
        {
            contactName = new TextField(null, "", "ContactName", "ContactName", 0, 0, 2);
            contactValue = new TextField(null, "", "ContactValue", "ContactValue", 0, 0, 2);
            this.FieldCount = 0;
            this.Fields = new FieldBase[2];
            this.Fields[this.FieldCount++] = contactName;
            this.Fields[this.FieldCount++] = contactValue;
        }

        public string GetContactName()
        {
            string value = contactName.GetText();
            return value;
        }

        public void SetContactName(string value)
        {
            contactName.AssignText(value);
        }

        public string GetContactValue()
        {
            string value = contactValue.GetText();
            return value;
        }

        public void SetContactValue(string value)
        {
            contactValue.AssignText(value);
        }

        /// <summary>
        /// Returns the raw ValueOverride text unchanged when it is non-empty and the entry is not
        /// marked specified. Otherwise it clears the override and builds the XML from the fields.
        /// For example, the built result is "&lt;AdditionalContactRef&gt;" followed by
        /// base.BuildXml() and then "&lt;/AdditionalContactRef&gt;".
        /// </summary>
        internal string IsLocked()
        {
            string xml;
            bool buildNew = ValueOverride.Length <= 0 || this.IsSpecified();
            if (!buildNew)
            {
                xml = ValueOverride;
            }

            else
            {
                // Clearing the override here means later calls keep building from the fields even
                // if the entry is no longer specified.
                ValueOverride = "";
                string[] parts = new string[7];
                parts[0] = "<";
                parts[1] = this.GetElementType();
                parts[2] = ">";
                parts[3] = base.BuildXml();
                parts[4] = "</";
                parts[5] = this.GetElementType();
                parts[6] = ">";
                xml = string.Concat(parts);
            }

            return xml;
        }

    }

}
