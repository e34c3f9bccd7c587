/*
 * Keeps an ordered list of ContactsRet entries, each holding only raw text. AddChild stores
 * incoming text as an entry, and SetCount resizes the list with blank entries. BuildXml joins the
 * text of all entries. The indexed accessors read and write each entry's ValueOverride directly.
 * New entries get minimum version and dependency "13.0".
 */
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class ContactsRetList : LineCollection
    {

        internal ContactsRetList(object owner, string name, string alias, string detail, string listId, int minLength, int maxLength, int flags) : base(owner, name, alias, detail, listId, minLength, maxLength, flags)
        {
        }

        public override void AddChild(string value)
        {
            ContactsRet item;
            if (Children == null)
            {
                Children = new ObjectList();
            }

            item = new ContactsRet();
            item.SetMinVersion("13.0");
            ((FieldBase)item).SetDependsOn("13.0");
            item.SetValueOverride(value);
            Children.Add(item);
        }

        /// <summary>
        /// Unlike the other lists, this one does not filter on IsMissing(). Every entry's GetText()
        /// is appended, so specified or empty entries simply add "".
        /// </summary>
        internal override string BuildXml()
        {
            string xml;
            ContactsRet item;
            string result;
            if (Children == null)
            {
                result = "";
            }

            else
            {
                xml = "";
                for (int index = 0; index < Children.GetCount(); index++)
                {
                    item = (ContactsRet)Children.GetItem(index);
                    xml += item.GetText();
                }

                result = xml;
            }

            return result;
        }

        /// <summary>
        /// Always reports false for this list, whatever its contents.
        /// </summary>
        internal override bool IsMissing()
        {
            bool missing = false;
            return missing;
        }

        public int GetCount()
        {
            int count = Children.GetCount();
            return count;
        }

        /// <summary>
        /// Resizes to exactly count entries. For example, going from 4 entries to 1 truncates the
        /// list; going from 1 to 4 adds 3 blank entries.
        /// </summary>
        public void SetCount(int count)
        {
            int missing = count - GetCount();
            ContactsRet item;
            if (missing < 0)
            {
                Children.Truncate(count);
            }

            else
            {
                while (missing > 0)
                {
                    item = new ContactsRet();
                    item.SetMinVersion("13.0");
                    ((FieldBase)item).SetDependsOn("13.0");
                    Children.Add(item);
                    missing--;
                }
            }
        }

        public ContactsRet GetContactsRetAt(int index)
        {
            ContactsRet item;
            // An index equal to GetCount() is rejected here, so it never reaches GetItem.
            bool inRange = index >= 0 && !(index >= GetCount());
            if (!inRange)
            {
                item = null;
            }

            else
            {
                item = (ContactsRet)Children.GetItem(index);
            }

            return item;
        }

        /// <summary>
        /// Returns the stored override directly, without the specified check that GetText applies.
        /// So this value can differ from what BuildXml emits.
        /// </summary>
        public string SetState(int index)
        {
            ContactsRet item = GetContactsRetAt(index);
            string text;
            if (item == null)
            {
                text = "";
            }

            else
            {
                text = item.ValueOverride;
            }

            return text;
        }

        /// <summary>
        /// Writes the override of an existing entry. An index outside 0 to count-1 is ignored.
        /// </summary>
        public void SetTextAt(int index, string text)
        {
            ContactsRet item = GetContactsRetAt(index);
            if (item != null)
            {
                item.ValueOverride = text;
            }
        }

    }

}
