/*
 * Formatter that requires exactly one non-null attribute value and no parameters. It returns, as a
 * string, how many elements StringHelpers.n yields for that value with the "+" argument.
 */
namespace QuickBooksConnector
{
    internal class ItemCountFormatter : FormatterBase {
        public string Format(string[] values, string[] parms) {
            string[] items;
            string resultValue;
            // These three checks throw AttributeException for more than one value, for no value or
            // a null value, and for any parameter.
            if (values.Length > 1) {
                throw new AttributeException(StringHelpers.rr(this), "This formatter accepts only single valued attributes.");
            }
            if ((values.Length < 1) || (values[0] == null)) {
                throw new AttributeException(StringHelpers.rr(this), "The attribute does not exist. This formatter cannot be called with non-existant attributes.");
            }
            if (parms.Length > 0) {
                throw new AttributeException(StringHelpers.rr(this), "Formatter accepts no parameters.");
            }
            items = StringHelpers.n(values[0], false, "+");
            // A null result from StringHelpers.n counts as zero items, not as an error.
            if (items == null) {
                resultValue = "0";
            }
            else {
                resultValue = StringHelpers.mc(items.Length);
            }
            return resultValue;
        }
        public string Describe() {
            string s = "<rsb:info title='[rss:attr | getitemcount()]' desc='Returns the count of line items in a table entry for the parent object (such as Invoice line items).'><output desc='The count of line items.'/></rsb:info>";
            return s;
        }
    }
}
