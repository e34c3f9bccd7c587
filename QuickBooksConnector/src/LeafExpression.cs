/*
 * Fills in defaults for single-node expressions: no source text, int.MaxValue for position and
 * slot, itself as the only leaf, never empty, and a wildcard setter that does nothing.
 */
using QuickBooksConnector;
using EvdeFen.Sql;

namespace QuickBooksConnector {
	internal abstract class LeafExpression : ExpressionNode, IValueNode, IJoinKey, IRowCell {
		protected LeafExpression(string parentTableName, IJoinKey expr) : base(parentTableName, expr) {
		}

		public override string GetSourceText() {
            return null;
		}

		public override int GetPosition() {
			return int.MaxValue;
		}

		public override int GetSlot() {
			return int.MaxValue;
		}

		public override IJoinKey [] GetLeaves() {
			IJoinKey [] refs = new IJoinKey [1];
			refs[0] = this;
			return refs;
		}

		public virtual bool IsEmpty () {
			return false;
		}

		public virtual void SetWildcard (bool flag) {
		}
	}

}
