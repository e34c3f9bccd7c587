/*
 * Formatter that picks one entry, by its 1-based index, from the elements StringHelpers.n yields
 * for the attribute value with "+". It then returns the second of the exactly two parts that
 * StringHelpers.n gives for that entry with "*".
 */
namespace QuickBooksConnector
{
    using System;

    internal class ItemNameFormatter : FormatterBase {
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
            // int.Parse throws FormatException or OverflowException for a non-numeric or
            // out-of-range index. That exception escapes without becoming an AttributeException.
            itemIndex = int.Parse(parms[0]);
            itemNames = StringHelpers.n(values[0], false, "+");
            // The index is 1-based. With three entries, indexes 1 to 3 pass and read positions 0
            // to 2, while 0 or 4 throw here. A null result from StringHelpers.n also throws.
            if ((itemNames == null) || (itemNames.Length < itemIndex) || (itemIndex < 1)) {
                throw new AttributeException(StringHelpers.rr(this), "Index was outside the bounds of the items attribute.");
            }
            itemName = itemNames[itemIndex - 1];
            splitName = StringHelpers.n(itemName, false, "*");
            // An entry that gives one part or three parts is rejected rather than read.
            if (splitName.Length != 2) {
                throw new AttributeException(StringHelpers.rr(this), "Format of item indexed is not valid.");
            }
            resultValue = splitName[1];
            return resultValue;
        }
        public string Describe() {
            string s = "<rsb:info title='[rss:attr | getitemname(index)]' desc='Returns the name for the specified item index.'><input name='index' desc='The index of the item whose name to retrieve.' required='true' /><output desc='The name of the item in the attribute.'/></rsb:info>";
            return s;
        }
    }
}
