/*
 * Base for named expression nodes that wrap a null value. Each holds an optional inner key that
 * answers the property checks by default, and those checks return false when there is none.
 * Subclasses supply binding, evaluation, children and the column info, which GetColumnInfo creates
 * once and then copies with the requested ordinal.
 */
using QuickBooksConnector;
using EvdeFen.Sql;

namespace QuickBooksConnector {
    internal abstract class ExpressionNode : WrappedValue, IJoinKey
    {
        /// <summary>
        /// parentTableName becomes the node's name, returned by GetName and, by default, by
        /// GetDisplayName.
        /// </summary>
        protected ExpressionNode(string parentTableName, IJoinKey expr) : base(null)
        {
            this.inner = expr;
            this.name = parentTableName;
        }

        public EvdeFen.Sql.ColumnInfo GetColumnInfo (int ordinal) {
            if (columnInfo == null) {
                columnInfo = CreateColumnInfo();
            }
            // The cached info is never handed out directly; each call builds a new ColumnInfo from
            // it with the given ordinal.
            return new EvdeFen.Sql.ColumnInfo (ordinal, columnInfo);
        }			
        public string GetName () {
            return this.name;
        }			

        public IJoinKey GetInner() {
            return inner;
        }

        /// <summary>
        /// The position and slot setters do nothing here; LeafExpression reports both as
        /// int.MaxValue and AggregateColumn stores them.
        /// </summary>
        public virtual void SetPosition (int size) {
        }

        public virtual void SetSlot (int precision) {
        }

        public virtual string GetDisplayName() {
            return GetName();
        }

        public virtual bool IsDeterministic() {
            return GetInner() != null && GetInner().IsDeterministic();
        }

        public virtual bool IsOuterJoined() {
            return GetInner() != null && GetInner().IsOuterJoined();
        }

        public virtual bool IsNullable() {
            return GetInner() != null && GetInner().IsNullable();
        }

        public virtual bool IsAggregate() {
            return GetInner() != null && GetInner().IsAggregate();
        }

        public virtual bool IsFormulaResult() {
            return GetInner() != null && GetInner().IsFormulaResult();
        }

        public virtual bool IsRowSource() {
            return GetInner() != null && GetInner().IsRowSource();
        }

        /// <summary>
        /// Called on the first GetColumnInfo call, and again only if it returned null.
        /// </summary>
        protected abstract EvdeFen.Sql.ColumnInfo CreateColumnInfo();
        public abstract void ReplaceChild (IValueNode param, IValueNode value) ;

        public abstract ExpressionList<IValueNode> GetChildren() ;

        public abstract bool IsConstant() ;

        public abstract string GetSourceText();

        public abstract void Bind (RowSchema p) ;

        public abstract IRowCell Evaluate(DataRow2 row) ;

        public abstract IRowCell EvaluateGroup (DataRow2 row) ;
        public abstract IJoinKey [] GetLeaves() ;
        public abstract int GetPosition() ;
        public abstract int GetSlot() ;

        IJoinKey inner;
        string name;
        EvdeFen.Sql.ColumnInfo columnInfo;
    }
}
