using System;
using System.Collections;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>Enumerates an ExpressionList in order (ExpressionList.CreateEnumerator).</summary>
    public sealed class RowEnumerator<T> : IEnumerator<T>
    {
        private readonly ExpressionList<T> list;
        private int index = -1;

        public RowEnumerator(ExpressionList<T> list)
        {
            this.list = list;
        }

        public T Current
        {
            get { return list.ItemAt(index); }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (index < list.GetCount())
                index++;
            return index < list.GetCount();
        }

        public void Reset()
        {
            index = -1;
        }

        public void Dispose()
        {
        }
    }
}
