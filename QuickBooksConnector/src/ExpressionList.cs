/*
 * Wraps one List<T> field and forwards its list operations to it, so generic callers and
 * non-generic IList callers read and change the same items. Indexed reads and writes go through
 * get_Item and set_Item, which ItemAt, SetItem and the IList<T> indexer share, and Count goes
 * through GetCount. The non-generic members cast the field to IList or ICollection and leave type
 * checks on object values to List<T>. Enumeration through either interface returns a RowEnumerator
 * built over this wrapper rather than over the inner list.
 */
using QuickBooksConnector;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections;

namespace QuickBooksConnector {
	/// <summary>
	/// A list wrapper that exposes both the generic and the non-generic list interfaces over one
	/// List&lt;T&gt;.
	/// </summary>
	[System.Reflection.DefaultMember ("Item")]
	public class ExpressionList <T> : IList<T>, IList {

        /// <summary>
        /// Starts as an empty list, so a wrapper made with new is usable before any SetList call.
        /// </summary>
        List<T> list = new List<T>();
		
		/// <summary>
		/// The wrapper uses the given list itself, so changes through either one are seen by both.
		/// </summary>
		public static implicit operator ExpressionList <T> (List<T> d) {
			ExpressionList <T> result;
			result = new ExpressionList <T> ();
			result.SetList (d);
			return result;
		}

        public void Add(T item)
        {
            list.Add(item);
        }

		/// <summary>
		/// Same as Insert: an index equal to Count appends, and a larger one makes List&lt;T&gt;
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public void InsertAt (int a, T item) {
			list.Insert (a, item);
		}

		public void AddRange (ICollection<T> c) {
			list.AddRange (c);
		}

		public T ItemAt (int a) {
			return this.get_Item (a);
		}
		
		public void SetItem (int a, T item) {
			this.set_Item (a, item);
		}
		
		IEnumerator IEnumerable.GetEnumerator () {
			return this.CreateEnumerator ();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator () {
			return this.CreateEnumerator ();
		}
		
		public RowEnumerator<T> CreateEnumerator () {
			return new RowEnumerator<T> (this);
		}

		/// <summary>
		/// Replaces the backing list by reference without copying it.
		/// </summary>
		public void SetList (List<T> d) {
			list = d;
		}

		[SpecialName]
		public T get_Item (int index) {
			// An index below zero or not below Count makes List<T> throw
			// ArgumentOutOfRangeException.
			return this.list [index];
		}
		
		[SpecialName]
		public void set_Item (int index, T item) {
			this.list [index] = item;
		}

		T IList<T>.this [int index] {
			get { return this.get_Item (index); }
			set { this.set_Item (index, value); }
		}

		public int GetCount () {
			return this.list.Count;
		}

        public T[] ToArray()
        {
            return this.ToArrayOf(typeof(T));
        }

		/// <summary>
		/// The type argument is not used; the array always has element type T.
		/// </summary>
		public T [] ToArrayOf (System.Type type) {
			// Copies item by item through ItemAt; an empty list gives a zero-length array, and
			// three items fill indexes 0, 1 and 2.
			T [] array = new T [this.GetCount()];
			for (int count = 0; count < this.GetCount(); ) {
				array [count] = this.ItemAt (count);
				count++;
			}
			return array;
		}

		public bool Contains (T item) {
			return this.list.Contains (item);
		}
		
		public virtual void Clear () {
			this.list.Clear ();
		}

		public int IndexOf (T item) {
			return this.list.IndexOf (item);
		}

		public int Count {
			get {
				return this.GetCount ();
			}
		}

		public void RemoveAt (int index) {
			this.list.RemoveAt (index);
		}

		public void CopyTo (T [] a, int a1) {
			this.list.CopyTo (a, a1);
		}

		bool IList.IsReadOnly {
			get {
				return ((IList)this.list).IsReadOnly;
			}
		}

		bool IList.IsFixedSize {
			get {
				return ((IList)this.list).IsFixedSize;
			}
		}

		object IList.this [int index] {
			get {
				// List<T> throws ArgumentException when a value set here is not a T.
				return ((IList)this.list) [index];
			}

			set {
				((IList)this.list) [index] = value;
			}
		}

		void IList.Remove (object value) {
			((IList)this.list).Remove (value);
		}

		void IList.Insert (int index, object value) {
			((IList)this.list).Insert (index, value);
		}

		int IList.IndexOf (object value) {
			return ((IList)this.list).IndexOf (value);
		}

		bool IList.Contains (object value) {
			return ((IList)this.list).Contains (value);
		}

		/// <summary>
		/// Returns the new item's index, which is the Count before the add.
		/// </summary>
		int IList.Add (object value) {
			return ((IList)this.list).Add (value);
		}

		void ICollection.CopyTo (System.Array array, int index) {
			((System.Collections.ICollection)this.list).CopyTo (array, index);
		}

		bool ICollection.IsSynchronized {
			get {
				return ((System.Collections.ICollection)this.list).IsSynchronized;
			}
		}
		
		object ICollection.SyncRoot {
			get {
				// Locking on this guards the inner list, and the object changes after SetList
				// swaps the list.
				return ((System.Collections.ICollection)this.list).SyncRoot;
			}
		}

		bool ICollection <T>.IsReadOnly {
			get {
				return ((IList <T>)this.list).IsReadOnly;
			}
		}

		public void Insert (int index, T item) {
			this.list.Insert (index, item);
		}

		public bool Remove (T item) {
			return this.list.Remove (item);
		}

		public void Sort (System.Comparison<T> temp_1) {
			// Reorders the shared list in place, so a List<T> passed to SetList or the conversion
			// sees the new order.
			this.list.Sort (temp_1);
		}
	}
}
