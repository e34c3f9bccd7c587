/*
 * A list of child expressions that evaluates to a row and compares rows item by item. Evaluate
 * builds a fresh RowExpression from the children's results, flattening nested rows. EvaluateGroup
 * returns the expression itself, while Rebuild evaluates the children's group values. Bind must
 * run before CompareRows, since it fills the per-position factors that comparisons multiply by.
 */
using QuickBooksConnector;
using System;
using EvdeFen.Sql;

namespace QuickBooksConnector {
	internal class RowExpression : ExpressionGroup, IValueNode, IJoinKey, IRowCell {
		/// <summary>
		/// Each instance takes the next id as its base depth, which GetSize then returns.
		/// </summary>
		private static int nextId = 0;
        private int slot = -1;

		IJoinKey inner;
		/// <summary>
		/// When true, CompareRows treats rows that match at every position as equal instead of
		/// comparing GetSize.
		/// </summary>
		bool asSet;
		string typeName;
		/// <summary>
		/// Per-position multipliers for CompareRows, so -1 reverses the order at that position.
		/// </summary>
		int[] factors;
		
		private RowExpression(string type, bool asSet, int[] dims) : this(type, null, asSet, dims) {}

		public RowExpression(string type, IJoinKey expr, bool asSet, int[] dims) : base(nextId++) {
			this.inner = expr;
			this.asSet = asSet;
			this.typeName = type;
			this.factors = dims;
		}
		
		public RowExpression(string type, IJoinKey expr) : this (type, expr, false, null) {}
				
		public IJoinKey GetInner() {
			return this.inner;
		}

		public void ReplaceItem (IValueNode param, IValueNode value) {
			// A null param appends value. Otherwise the first item that is the same object as
			// param is removed and value is inserted at its index; nothing happens if none
			// matches.
			if (param == null)
				Add (value);
			else {
				int count = 0;
				foreach (IRowCell item in this) {
					if (item == param) {
						Remove (param);
						InsertAt (count, value);
						return;
					}
					count++;
				}
			}
		}

		public bool IsConstant () {
			foreach (IJoinKey item in this) {
				if (!item.IsConstant())
					return false;
			}
			return true;
		}
		
		public bool IsDeterministic()  {
			return false;
		}

		public bool IsOuterJoined()  {
			return false;
		}

		public bool IsNullable()  {
			return false;
		}

		public bool IsAggregate()  {
			return false;
		}

		public bool IsFormulaResult() {
			return GetInner() != null && GetInner().IsFormulaResult();
		}

		public bool IsRowSource() {
			return GetInner() != null && GetInner().IsRowSource();
		}
	
		public void Bind (RowSchema a) {
			if (this.factors == null || this.factors.Length < this.GetCount ()) {
				int[] dims = new int [this.GetCount ()];
				int count = 0;
				if (this.factors != null)
					for (; count < this.factors.Length; dims[count] = this.factors[count], count++);
				// Missing factors default to 1, so factors {-1} with three items become {-1, 1,
				// 1}.
				for (; count < dims.Length; dims[count] = 1, count++);
				
				this.factors = dims;
			}

			foreach (IValueNode item in this)
				item.Bind (a);
		}

		public IRowCell Evaluate (DataRow2 a) {
			// The new row has no inner key but keeps the type name, set flag and factors, so
			// evaluated rows compare the same way.
			RowExpression list = new RowExpression(this.typeName, this.asSet, this.factors);
			foreach (IValueNode aa in this)
				list.AddFlattened(aa.Evaluate (a));
			return list;
		}

		public IRowCell EvaluateGroup (DataRow2 a) {
			return this;
		}

		public IRowCell Rebuild (DataRow2 a, bool temp_2) {
			// temp_2 becomes the new row's set flag.
			RowExpression list = new RowExpression(this.typeName, temp_2, this.factors);
			foreach (IValueNode aa in this)
				list.AddFlattened (aa.EvaluateGroup (a));
			return list;
		}

		public void SetValue (object a) {}
		
		public void SetRawValue (object a) {}
		
		public bool IsNull () {
			foreach (IRowCell aa in this) {
				if (!aa.IsNull())
					return false;
			}
			// An empty row counts as null.
			return true;
		}

		public int CompareTo (IRowCell a) {
			if (a == null) 
				return int.MaxValue;
			// Unlike CompareRows, this orders by the difference of hash codes, not by the items.
			return this.GetHashCode() - a.GetHashCode();
		}

		public int CompareRows (RowExpression a) {
			if (a == null)
				return int.MaxValue;
			if (this == a)
				return 0;

			int count = 0;
			int val = 0;
			foreach (IRowCell item in this) {
				IRowCell param = a.ItemAt(count);
				val = item.CompareTo (param);
				if (val != 0) {
					// The first differing item decides, scaled by its factor. ItemAt is read at
					// each index this row reaches, so a needs at least as many items.
					val *= this.factors[count];
					return val;
				}
				count++;
			}
			// Equal items give 0 for a set; otherwise the GetSize values, here the instance ids,
			// are subtracted.
			return (this.asSet ? 0 : this.GetSize() - a.GetSize());
		}

		public int GetSortKey () {
			return lt.Ho.S.y();
		}

		public ExpressionList<IValueNode> GetChildren () {
			ExpressionList<IValueNode> result = new ExpressionList<IValueNode> ();
			foreach (IRowCell item in this)
				result.Add ((IValueNode) item);
			return result;
		}
		
		public string GetDisplayName () {
			return null;
		}

		public string GetSourceText () {
			return null;
		}

		public int GetSlot() {
			return slot;
		}

		public void SetSlot (int precision) {
			this.slot = precision;
		}

		public void SetPosition (int size) {}

		public int GetPosition () {
			return int.MaxValue;
		}

		public EvdeFen.Sql.ColumnInfo GetColumnInfo (int temp_1) {
			return null;
		}

		public string GetName () {
			return this.typeName;
		}
		
		public IJoinKey [] GetLeaves () {
			ExpressionList<IJoinKey> result = new ExpressionList<IJoinKey> ();
			int count = 0;
			foreach (IValueNode item in GetChildren ()) {
				IJoinKey[] refs = item.GetLeaves ();
				foreach (IJoinKey param in refs)
					result.Add (param);
				count += refs.Length;
			}
			return result.ToArrayOf (typeof (IJoinKey));
		}

		public bool IsEmpty () {
			return false;
		}

		public void SetWildcard (bool flag) {}
	}
}
