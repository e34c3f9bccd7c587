/*
 * A line collection whose AddChild wraps each text in a new DepositLineItem and appends it to
 * Children.
 */
namespace QuickBooksConnector {
    internal sealed class SimpleLine : LineCollection {
        internal SimpleLine(object owner, string defaultValue, string name, string xmlName, string itemName, int accessMode, int updateMode, int queryMode) : base(owner, defaultValue, name, xmlName, itemName, accessMode, updateMode, queryMode) {
        }

        public override void AddChild(string text) {
            var line = new DepositLineItem(text);
            Children.Add(line);
        }
    }
}
