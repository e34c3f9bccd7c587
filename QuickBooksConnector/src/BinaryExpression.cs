/*
 * Base for two-operand expressions: it stores left and right children, binds and reports them, and
 * evaluates both before handing the results to CombineValues for a single row or CombineGroups for
 * grouped rows. The child list is cached and dropped whenever an operand is replaced.
 */
using QuickBooksConnector;
using EvdeFen.Sql;

namespace QuickBooksConnector {
	internal abstract class BinaryExpression : LeafExpression {
		protected BinaryExpression(string a, IJoinKey b) : base(a, b) {}
		
		internal void SetLeft (IValueNode l) {
			this.leftExpr = l;
			// Clearing the cache makes the next GetChildren rebuild the list with the new operand.
			cachedArgs = null;
		}
		
		internal void SetRight (IValueNode l) {
			this.rightExpr = l;
			cachedArgs = null;
		}

		internal IValueNode GetLeft () {
			return leftExpr;
		}

		internal IValueNode GetRight () {
			return rightExpr;
		}
		
		public override void ReplaceChild (IValueNode param, IValueNode value) {
			// Matching is by reference, and both sides are replaced if the same node sits on each.
			if (this.leftExpr == param)
				SetLeft (value);
			if (this.rightExpr == param)
				SetRight (value);
		}

		public override bool IsConstant () {
			// A missing operand counts as constant.
			return (leftExpr == null || leftExpr.IsConstant()) && (rightExpr == null || rightExpr.IsConstant());
		}

		public override void Bind (RowSchema a) {
			if (leftExpr != null)
				leftExpr.Bind (a);
			if (rightExpr != null)
				rightExpr.Bind (a);
		}

		public override ExpressionList<IValueNode> GetChildren () {
			if (this.cachedArgs != null)
				return this.cachedArgs;

			if (this.leftExpr != null || this.rightExpr != null) {
				this.cachedArgs = new ExpressionList<IValueNode> ();
				if (this.leftExpr != null)
					this.cachedArgs.Add (this.leftExpr);
				if (this.rightExpr != null)
					this.cachedArgs.Add (this.rightExpr);
			}

			// Still null when both operands are missing; otherwise left comes before right.
			return this.cachedArgs;
		}

		public override IRowCell Evaluate (DataRow2 a) {
			Guard.n (leftExpr != null && rightExpr != null);
			return CombineValues (leftExpr.Evaluate (a), rightExpr.Evaluate (a));
		}

		public override IRowCell EvaluateGroup (DataRow2 a) {
			Guard.n (leftExpr != null && rightExpr != null);
			return CombineGroups (leftExpr.EvaluateGroup (a), rightExpr.EvaluateGroup (a));
		}
		
		protected abstract IRowCell CombineValues (IRowCell a, IRowCell b) ;
		protected abstract IRowCell CombineGroups (IRowCell a, IRowCell b) ;
		
		private IValueNode leftExpr = null;
		private IValueNode rightExpr = null;
		private ExpressionList<IValueNode> cachedArgs = null;
	}
}
