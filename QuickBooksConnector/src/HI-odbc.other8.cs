/*
 * Keeps an ordered list of LinkToTxnID text fields, plus a cursor index held in currentIndex.
 * Items are added from raw XML by AddChild or created blank by EnsureCapacity. They are accessed
 * either by explicit index or through the cursor: SetMinLength moves the cursor, and GetChildren
 * and SetExcludeMode read or write the item there. BuildXml emits the selected items under the
 * list's own TargetMode.
 */
using System;
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class LinkToTxnIdList : LineCollection
    {

        /// <summary>
        /// Cursor position used by GetChildren and SetExcludeMode. It is not checked against the
        /// item count when set.
        /// </summary>
        private int currentIndex = 0;

        public LinkToTxnIdList(object owner, string name, string alias, string detail, string listId, int minLength, int maxLength, int flags) : base(owner, name, alias, detail, listId, minLength, maxLength, flags)
        {
            currentIndex = 0;
            Children = new ObjectList();
        }

        internal override string BuildXml()
        {
            string xml;
            TextField item;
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
                    item = (TextField)Children.GetItem(index);
                    if (item.IsMissing())
                    {
                        // The child is given the list's TargetMode before building, so it is
                        // serialized under the same mode as its parent.
                        item.TargetMode = TargetMode;
                        xml += item.BuildXml();
                    }
                }

                result = xml;
            }

            return result;
        }

        /// <summary>
        /// Appends one item to the list. The text between the first
        /// LinkToTxnID open and close tags becomes that item's value.
        /// </summary>
        public override void AddChild(string value)
        {
            string openTag;
            string closeTag;
            int start;
            int end;
            // The base. prefix is required here because this class declares its own GetOwner(),
            // which returns the cursor index rather than the owner.
            TextField item = new TextField(base.GetOwner(), "", "LinkToTxnID", "LinkToTxnID", this.GetMinLength(), GetMaxLength(), GetFlags());
            openTag = "<" + item.GetElementName() + ">";
            closeTag = "</" + item.GetElementName() + ">";
            // Takes the text between the first open tag and the first close tag. For
            // "<LinkToTxnID>ABC</LinkToTxnID>", the open tag is 13 characters long, so start is 13
            // and end is 16.
            start = value.IndexOf(openTag) + openTag.Length;
            end = value.IndexOf(closeTag);
            item.SetValue(StringUtil.Between(value, start, end));
            Children.Add(item);
        }

        public string GetChildren()
        {
            string value = GetLinkToTxnIdAt(currentIndex);
            return value;
        }

        /// <summary>
        /// Any index at or beyond the count returns "".
        /// </summary>
        public string GetLinkToTxnIdAt(int index)
        {
            string value;
            bool outOfRange = index >= Children.GetCount();
            if (!outOfRange)
            {
                value = ((TextField)Children.ItemAt(index)).GetText();
            }

            else
            {
                value = "";
            }

            return value;
        }

        public void SetExcludeMode(string value)
        {
            SetLinkToTxnIdAt(currentIndex, value);
        }

        /// <summary>
        /// Writing past the end grows the list first. For example, setting index 4 on a two-item
        /// list creates items 2, 3 and 4 and then assigns item 4.
        /// </summary>
        public void SetLinkToTxnIdAt(int index, string value)
        {
            bool inRange = index < Children.GetCount();
            if (!inRange)
            {
                this.EnsureCapacity(index + 1);
            }

            ((TextField)Children.ItemAt(index)).AssignText(value);
        }

        /// <summary>
        /// Sets the list to exactly count items, despite the name. A smaller count truncates; a
        /// count equal to the current size changes nothing; a larger count appends blank
        /// LinkToTxnID fields.
        /// </summary>
        public void EnsureCapacity(int count)
        {
            TextField item;
            bool grow = count >= Children.GetCount();
            if (!grow)
            {
                Children.Truncate(count);
            }

            else
            {
                while (Children.GetCount() < count)
                {
                    item = new TextField(base.GetOwner(), "", "LinkToTxnID", "LinkToTxnID", this.GetMinLength(), GetMaxLength(), GetFlags());
                    Children.Add(item);
                }
            }
        }

        public int GetOwner()
        {
            int index = currentIndex;
            return index;
        }

        public void SetMinLength(int index)
        {
            currentIndex = index;
        }

        /// <summary>
        /// Returns the number of items.
        /// </summary>
        public int IsLocked()
        {
            int count = Children.GetCount();
            return count;
        }

    }

}
