/*
 * A list of cells that is also a row; GetSize returns the depth field and GetDepth the size field.
 * Deepen copies the row, splicing nested rows one level deep, into a group whose size is one
 * larger.
 */
using QuickBooksConnector;
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuickBooksConnector {
	internal class ExpressionGroup : ExpressionList<IRowCell>, DataRow2, IList<IRowCell> {
		private ExpressionGroup (int depth, int size) {
			this.depth = depth;
			this.size = size;
		}

		public ExpressionGroup(int depth) : this(depth, 1) { }

		private ExpressionGroup (DataRow2 parentRowInfo, int size) {
			foreach(IRowCell input in parentRowInfo)
				AddFlattened (input);
			this.depth = parentRowInfo.GetSize ();
			this.size = size;
		}

		public int GetSize () {
			return this.depth;
		}

		public int GetDepth () {
			return this.size;
		}

		public DataRow2 Deepen () {
			// Example: ExpressionGroup(5) has depth 5 and size 1, and Deepen returns a copy with
			// depth 5 and size 2.
			return new ExpressionGroup (this, this.size + 1);
		}
		
		public void AddFlattened (IRowCell input) {
			if (input is DataRow2) {
				foreach (IRowCell expr in (DataRow2) input)
					this.Add (expr);
			} else {
				this.Add (input);
			}
		}

		public override int GetHashCode() {
			int result = 1;
			foreach (Object row in this)
				result = 31 * result + (row == null ? 0 : row.GetHashCode ());
			return result;
		}

		public object GetHash() {
			return this.GetHashCode();
		}

		private int size = 1;
		private int depth = 0;
	}
}
