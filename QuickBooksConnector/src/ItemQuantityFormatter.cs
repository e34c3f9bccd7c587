/*
 * Formatter that finds an entry by 1-based index the same way as ItemNameFormatter. It returns the
 * first of that entry's two "*" parts when the part parses as a number, and an empty string when
 * it does not. IsWholeNumber and IsDecimal each decide by attempting a parse and catching any
 * exception.
 */
namespace QuickBooksConnector
{
    using System;

    internal class ItemQuantityFormatter : FormatterBase {
        internal static byte[] ScratchBuffer;
        public string Format(string[] values, string[] parms) {
            int itemIndex;
            string[] itemNames;
            string itemName;
            string[] splitName;
            string resultValue;
            if (values.Length > 1) {
                throw new AttributeException(StringHelpers.rr(this), "This formatter accepts only single valued attributes.");
            }
            if ((values.Length < 1) || (values[0] == null)) {
                throw new AttributeException(StringHelpers.rr(this), "The attribute does not exist. This formatter cannot be called with non-existant attributes.");
            }
            if (parms.Length != 1) {
                throw new AttributeException(StringHelpers.rr(this), "Formatter accepts only one parameter");
            }
            // A non-numeric index makes int.Parse throw before any bounds check.
            itemIndex = int.Parse(parms[0]);
            itemNames = StringHelpers.n(values[0], false, "+");
            // With two entries, index 2 reads position 1, while index 3 or 0 throws here.
            if ((itemNames == null) || (itemNames.Length < itemIndex) || (itemIndex < 1)) {
                throw new AttributeException(StringHelpers.rr(this), "Index was outside the bounds of the items attribute.");
            }
            itemName = itemNames[itemIndex - 1];
            splitName = StringHelpers.n(itemName, false, "*");
            if (splitName.Length != 2) {
                throw new AttributeException(StringHelpers.rr(this), "Format of item indexed is not valid.");
            }
            // The original text is returned, not the parsed number, so "007" stays "007" and "2.5"
            // passes through the decimal check. Text such as "abc" yields "".
            if (this.IsWholeNumber(splitName[0]) || this.IsDecimal(splitName[0])) {
                resultValue = splitName[0];
            }
            else {
                resultValue = "";
            }
            return resultValue;
        }
        /// <summary>
        /// Parses with the current culture. The parsed value is discarded, and only whether parsing
        /// threw matters.
        /// </summary>
        public bool IsWholeNumber(string strval) {
            try {
                int.Parse(strval);
                return true;
            } catch (System.Exception) {
                return false;
            }
        }
        /// <summary>
        /// Accepts anything double.Parse accepts under the current culture, so this also covers
        /// values with a fractional part.
        /// </summary>
        public bool IsDecimal(string strval) {
            try {
                double.Parse(strval);
                return true;
            } catch (System.Exception) {
                return false;
            }
        }
        public string Describe() {
            string s = "<rsb:info title='[rss:attr | getitemquantity(index)]' desc='Returns the quantity for the specified item index.'><input name='index' desc='The index of the item whose quantity to retrieve.' required='true' /><output desc='The quantity of the item in the attribute.'/></rsb:info>";
            return s;
        }
    }
}
