/*
 * Keeps an ordered list of ReferenceField links, with the XML element name passed to the
 * constructor. AddChild builds an entry from raw text, and EnsureLinkCount adds blank entries.
 * Indexed getters return "" past the end, while indexed setters grow the list to fit. BuildXml
 * emits the selected entries under the list's own TargetMode.
 */
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class TxnLinkList : LineCollection
    {

        public TxnLinkList(object owner, string xmlName, string name, string alias, string detail, string listId, int minLength, int maxLength, int flags) : base(owner, name, alias, detail, listId, minLength, maxLength, flags)
        {
            XmlName = xmlName;
            Children = new ObjectList();
        }

        internal override string BuildXml()
        {
            string xml;
            ReferenceField item;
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
                    item = (ReferenceField)Children.GetItem(index);
                    // Only entries whose IsMissing() is true are emitted. Each is given this
                    // list's TargetMode before it builds.
                    if (item.IsMissing())
                    {
                        item.TargetMode = TargetMode;
                        xml += item.BuildXml();
                    }
                }

                result = xml;
            }

            return result;
        }

        public override void AddChild(string value)
        {
            // Entries added from raw text are named after DetailName. Blank entries created by
            // EnsureLinkCount are named after ListId instead.
            ReferenceField item = new ReferenceField(GetOwner(), "", base.DetailName, base.DetailName, this.GetMinLength(), GetMaxLength(), GetFlags());
            item.SetValue(value);
            Children.Add(item);
        }

        public string GetLinkIdAt(int index)
        {
            string value;
            bool inRange = index < Children.GetCount();
            if (!inRange)
            {
                value = "";
            }

            else
            {
                value = ((ReferenceField)Children.ItemAt(index)).GetListId();
            }

            return value;
        }

        /// <summary>
        /// Returns the entry's GetMaxLength() value, or "" when the index is at or beyond the
        /// count.
        /// </summary>
        public string GetLinkTypeAt(int index)
        {
            string value;
            bool inRange = index < Children.GetCount();
            if (!inRange)
            {
                value = "";
            }

            else
            {
                value = ((ReferenceField)Children.ItemAt(index)).GetMaxLength();
            }

            return value;
        }

        /// <summary>
        /// An index past the end first grows the list to index+1 entries. For example, index 3 on
        /// an empty list creates four entries before the value is written to the last one.
        /// </summary>
        public void SetLinkIdAt(int index, string value)
        {
            bool inRange = index < Children.GetCount();
            if (!inRange)
            {
                EnsureLinkCount(index + 1);
            }

            ((ReferenceField)Children.ItemAt(index)).SetMaxVersion(value);
        }

        public void SetLinkTypeAt(int index, string value)
        {
            bool inRange = index < Children.GetCount();
            if (!inRange)
            {
                EnsureLinkCount(index + 1);
            }

            ((ReferenceField)Children.ItemAt(index)).SetFullName(value);
        }

        /// <summary>
        /// Resizes to exactly count entries: a smaller count truncates, and a larger count appends
        /// blank entries until the count is reached.
        /// </summary>
        public void EnsureLinkCount(int count)
        {
            ReferenceField item;
            bool grow = count >= Children.GetCount();
            if (!grow)
            {
                Children.Truncate(count);
            }

            else
            {
                while (Children.GetCount() < count)
                {
                    item = new ReferenceField(GetOwner(), "", ListId, ListId, this.GetMinLength(), GetMaxLength(), GetFlags());
                    Children.Add(item);
                }
            }
        }

        public int IsOwnerTransient()
        {
            int count = Children.GetCount();
            return count;
        }

    }

}
