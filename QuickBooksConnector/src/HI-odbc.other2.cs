/*
 * Holds one contacts entry whose only content is a raw text override. The entry has no child
 * fields, so its text is either that override or empty.
 */
using System;
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class ContactsRet : AddModCompositeField, System.ICloneable
    {

        public ContactsRet()
        {
            Initialize("ContactsRet", 1, 1, 2);
        }

        public object Clone()
        {
            object copy = MemberwiseClone();
            return copy;
        }

        public override string GetElementType()
        {
            string type = "ContactsRet";
            return type;
        }

        /// <summary>
        /// Returns ValueOverride when it is non-empty and the entry is not marked specified. In
        /// every other case it returns "", so a specified entry contributes nothing.
        /// </summary>
        internal string GetText()
        {
            string text;
            bool useEmpty = ValueOverride.Length <= 0 || this.IsSpecified();
            if (!useEmpty)
            {
                text = ValueOverride;
            }

            else
            {
                text = "";
            }

            return text;
        }
    }

}
