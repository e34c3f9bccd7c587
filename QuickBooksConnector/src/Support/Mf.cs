using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.CData.QuickBooks;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>
    /// The provider's parameter collection base (QuickBooksParameterCollection): QuickBooksParameters in order, found by
    /// name ignoring case and a leading '@'.
    /// </summary>
    public abstract class Mf : DbParameterCollection
    {
        private readonly List<QuickBooksParameter> items = new List<QuickBooksParameter>();
        private readonly object syncRoot = new object();

        public QuickBooksParameter this[string parameterName]
        {
            get { return (QuickBooksParameter)GetParameter(parameterName); }
            set { SetParameter(parameterName, value); }
        }

        public new QuickBooksParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public QuickBooksParameter Add(QuickBooksParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public QuickBooksParameter AddWithValue(string parameterName, object value)
        {
            return Add(new QuickBooksParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            items.Add((QuickBooksParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as QuickBooksParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        /// <summary>Throws IndexOutOfRangeException when no parameter has the name.</summary>
        protected override DbParameter GetParameter(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return items[i];
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as QuickBooksParameter);
        }

        public override int IndexOf(string parameterName)
        {
            string wanted = (parameterName ?? "").TrimStart('@', ':', '?');
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].GetColumnName(), wanted, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (QuickBooksParameter)value);
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override void Remove(object value)
        {
            items.Remove(value as QuickBooksParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i >= 0)
                items.RemoveAt(i);
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (QuickBooksParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                Add(value);
            else
                items[i] = (QuickBooksParameter)value;
        }

        public override object SyncRoot
        {
            get { return syncRoot; }
        }
    }
}
