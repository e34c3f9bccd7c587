/*
 * Collects incoming values as AppliedToTxn items, creating the item list on first use.
 */
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class TextListItem : LineCollection
    {

        public TextListItem(object owner, string name, string alias, string detail, string listId, int minLength, int maxLength, int flags) : base(owner, name, alias, detail, listId, minLength, maxLength, flags)
        {
        }

        public override void AddChild(string value)
        {
            if (Children == null)
            {
                Children = new ObjectList();
            }

            Children.Add(new AppliedToTxn(value));
        }

    }

}
