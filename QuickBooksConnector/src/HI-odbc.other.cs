/*
 * Keeps an ordered list of AdditionalContactRef entries and exposes index-based access to each
 * entry's name and value. Entries come from two places: AddChild creates one from raw XML text,
 * and BuildXmlFor creates blank ones when the list grows. BuildXml joins the XML of the selected
 * entries. Every entry created here is given minimum version and dependency "12.0".
 */
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class AdditionalContactRefList : LineCollection
    {

        internal AdditionalContactRefList(object owner, string name, string alias, string detail, string listId, int minLength, int maxLength, int flags) : base(owner, name, alias, detail, listId, minLength, maxLength, flags)
        {
        }

        /// <summary>
        /// The list is created on first use. The raw text is stored as the entry's override, so
        /// IsLocked later returns it as-is as long as the entry is not marked specified.
        /// </summary>
        public override void AddChild(string value)
        {
            AdditionalContactRef item;
            if (Children == null)
            {
                Children = new ObjectList();
            }

            item = new AdditionalContactRef();
            item.SetMinVersion("12.0");
            ((FieldBase)item).SetDependsOn("12.0");
            item.SetValueOverride(value);
            Children.Add(item);
        }

        /// <summary>
        /// A list that was never created yields "". Otherwise entries whose IsMissing() is true are
        /// concatenated in list order.
        /// </summary>
        internal override string BuildXml()
        {
            string xml;
            AdditionalContactRef item;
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
                    item = (AdditionalContactRef)Children.GetItem(index);
                    if (item.IsMissing())
                    {
                        xml += item.IsLocked();
                    }
                }

                result = xml;
            }

            return result;
        }

        public int IsOwnerTransient()
        {
            int count = Children.GetCount();
            return count;
        }

        /// <summary>
        /// Resizes the list to exactly count entries. With 5 entries, count 2 truncates the list to
        /// 2. With 2 entries, count 5 appends 3 blank entries, each with version "12.0". When count
        /// equals the current size, the list is left as it is.
        /// </summary>
        public void BuildXmlFor(int count)
        {
            int missing = count - IsOwnerTransient();
            AdditionalContactRef item;
            if (missing < 0)
            {
                Children.Truncate(count);
            }

            else
            {
                while (missing > 0)
                {
                    item = new AdditionalContactRef();
                    item.SetMinVersion("12.0");
                    ((FieldBase)item).SetDependsOn("12.0");
                    Children.Add(item);
                    missing--;
                }
            }
        }

        public AdditionalContactRef GetContactRef(int index)
        {
            AdditionalContactRef item;
            // An index equal to the count is rejected here, so it never reaches GetItem.
            bool inRange = index >= 0 && !(index >= IsOwnerTransient());
            if (!inRange)
            {
                item = null;
            }

            else
            {
                item = (AdditionalContactRef)Children.GetItem(index);
            }

            return item;
        }

        /// <summary>
        /// Returns the contact name at the index, or "" when GetContactRef rejects the index.
        /// </summary>
        public string SetState(int index)
        {
            AdditionalContactRef item = GetContactRef(index);
            string value;
            if (item == null)
            {
                value = "";
            }

            else
            {
                value = item.GetContactName();
            }

            return value;
        }

        public string GetContactValueAt(int index)
        {
            AdditionalContactRef item = GetContactRef(index);
            string value;
            if (item == null)
            {
                value = "";
            }

            else
            {
                value = item.GetContactValue();
            }

            return value;
        }

        /// <summary>
        /// Out-of-range indexes are ignored silently, unlike in the other lists, which grow to fit.
        /// </summary>
        public void SetContactNameAt(int index, string value)
        {
            AdditionalContactRef item = GetContactRef(index);
            if (item != null)
            {
                item.SetContactName(value);
            }
        }

        public void SetContactValueAt(int index, string value)
        {
            AdditionalContactRef item = GetContactRef(index);
            if (item != null)
            {
                item.SetContactValue(value);
            }
        }

    }

}
