/*
 * Computes SQL aggregates over one argument: COUNT, SUM, AVG, MIN and MAX. Any other name passes
 * its seed through unchanged. Bind picks an AggregateState from the function name,
 * StartAccumulating seeds it from a row slot, Evaluate folds each row's argument into it, and
 * EvaluateGroup reads the accumulator back from a group row and finishes it with Complete. Bind
 * must come first, since the state and the result column type exist only after it.
 */
using QuickBooksConnector;
using EvdeFen.Sql;

namespace QuickBooksConnector {
	internal sealed class AggregateColumn : ExpressionNode, JoinKeyNode, IValueNode, IJoinKey, IRowCell {
		public AggregateColumn (SqlFormulaColumn node, IJoinKey expr)
			: base (node.GetColumnName(), expr) {
				this.expr = node;
		}
		/// <summary>
		/// Begin stores funcDataIndex as the slot that EvaluateGroup later reads.
		/// </summary>
		public void StartAccumulating (DataRow2 args, int funcDataIndex, bool aggregate) {
			this.function.Begin (args, funcDataIndex, aggregate);
		}

		public override void Bind (RowSchema a) {
			Guard.n (this.arg != null);
			// The argument is bound first because each state takes its result type from the
			// argument's column info.
			this.arg.Bind(a);
			// Names compare case-insensitively, and COUNT is the only function allowed a star
			// argument.
			if (QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName(), "COUNT")) {
				this.function = new AggregateColumn.CountState() ;
			} else {
				if (this.starArgument) {
                    throw new System.Exception("Aggregate function " + GetName().ToUpper() + " cannot contain '*' argument");
                }

				if (QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName(), "AVG"))
					this.function = new AggregateColumn.AverageState(this.arg.GetColumnInfo (-1));
				else if (QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName(), "MIN"))
					this.function = new AggregateColumn.MinState(this.arg.GetColumnInfo (-1));
				else if (QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName(), "MAX"))
					this.function = new AggregateColumn.MaxState(this.arg.GetColumnInfo (-1));
				else if (QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName(), "SUM"))
					this.function = new AggregateColumn.SumState(this.arg.GetColumnInfo (-1));
				else
					this.function = new AggregateColumn.PassThroughState(this.arg.GetColumnInfo (-1));
			}
		}

        public override IRowCell Evaluate(DataRow2 row)
        {
            // A star argument feeds Constant.One, so every row reaches Combine; an argument that
            // evaluates to null is skipped inside Apply.
            IRowCell arg = this.starArgument ? Constant.One : this.arg.Evaluate(row);
            IRowCell retVal = this.function.Apply(arg);
            return retVal;
        }

		public override IRowCell EvaluateGroup (DataRow2 a) {
			// Reads the accumulator from the slot given to Begin, not the value the state holds
			// itself.
			IRowCell b = function.Accumulate (a);
			return b;
		}

		public override void ReplaceChild (IValueNode param, IValueNode value) {
			if (this.starArgument)
				return;
			// A ColumnRef whose jB() is "*" marks a star argument, and once that is set, later
			// replacements are ignored.
			if (value != null && value is ColumnRef && QuickBooksConnector.StringUtils.EqualsIgnoreCase(((ColumnRef)value).jB(), "*"))
				this.starArgument = true;
			this.arg = value;
		}

		public override ExpressionList<IValueNode> GetChildren () {
			if (this.arg != null) {
				ExpressionList<IValueNode> args = new ExpressionList<IValueNode>();
				args.Add(this.arg);
				return args;
			}

			return null;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		public override bool IsConstant () {
			return this.arg != null && this.arg.IsConstant();
		}

		public override bool IsDeterministic() {
			return false;
		}

		public override bool IsAggregate() {
			// The return value of all aggregate functions depends on rows
			return true;
		}
		
		public override string GetSourceText () {
			return this.arg.GetSourceText();
		}


		public bool IsAverage () {
			// True only after Bind has created the state, whereas IsCount checks the name and
			// works before Bind.
			return this.function != null && this.function is AggregateColumn.AverageState;
		}

		public bool IsCount () {
			return QuickBooksConnector.StringUtils.EqualsIgnoreCase(GetName() , "COUNT");
		}

		public override string GetDisplayName () {
		    string alias = ((SqlFormulaColumn) expr).GetAlias();
			return QuickBooksConnector.StringUtils.IsNullOrEmpty(alias) ? Pv.OK(((SqlFormulaColumn) expr)) : alias;
		}

		public override int GetPosition () {
			// Position and slot just store maxSize and maxPrecision, both 0 until set.
			return maxSize;
		}

		public override void SetPosition (int size) {
			this.maxSize = size;
		}

		public override int GetSlot () {
			return maxPrecision;
		}

		public override void SetSlot (int precision) {
			this.maxPrecision = precision;
		}

		public override IJoinKey[] GetLeaves () {
			IJoinKey [] refs = new IJoinKey [1];
			refs[0] = this;
			return refs;
		}

		protected override EvdeFen.Sql.ColumnInfo CreateColumnInfo()
		{
			// Built once and cached; it reads the state's data type, so Bind must have run.
			if (this.cachedColumnInfo == null)
				this.cachedColumnInfo = new EvdeFen.Sql.ColumnInfo (-1, "", "", "", "", "", GetName(), GetDisplayName(), this.function.GetDataType(), 0, 0, 0, this.function.GetDataTypeName(), false, false, false, true, true, false, false, (string)null, (string)null, (ValueMap)null);
			return this.cachedColumnInfo;
		}

		public bool HasNoWildcard () {
			return false;
		}

		public void SetWildcard (bool flag) {
		}

		private AggregateState function;
		private SqlFormulaColumn expr;
		private EvdeFen.Sql.ColumnInfo cachedColumnInfo;
		private bool starArgument = false;
		private IValueNode arg = null;
		private int maxSize = 0;
		private int maxPrecision = 0;

		/// <summary>
		/// Holds one running accumulator: Begin seeds it, Apply folds in non-null values through
		/// Combine, and Accumulate finishes a stored accumulator through Complete.
		/// </summary>
		private abstract class AggregateState {
			protected AggregateState (EvdeFen.Sql.ColumnInfo a) {
				this.returnColumn = a;
			}

			public virtual IRowCell Complete (CountingValue a) {
				return a;
			}

			public virtual CountingValue FetchOperand (DataRow2 a, int b, bool c) {
				// A row too short for index b seeds a null CountingValue, so the first non-null
				// value becomes the value.
				return (a.Count > b ? (CountingValue) a.ItemAt (b) : new CountingValue (null));
			}

			private int argIndex;
			private CountingValue value = null;

			public IRowCell Apply (IRowCell param) {
				// Null inputs leave the accumulator, both value and count, untouched.
				if (param == null || param.IsNull())
					return this.value;

				return Combine (this.value, param);
			}

			public IRowCell Accumulate (DataRow2 row) {
				CountingValue val = (CountingValue) row.ItemAt (this.argIndex);
				return Complete (val);
			}

			public abstract IRowCell Combine (CountingValue a, IRowCell b) ;
			public virtual int GetDataType () {
				return returnColumn == null ? -1 : returnColumn.GetDataType ();
			}
			
			public virtual string GetDataTypeName () {
				return returnColumn == null ? "" : returnColumn.GetDataTypeName();
			}
			
			private EvdeFen.Sql.ColumnInfo returnColumn;

			public void Begin (DataRow2 a, int b, bool c) {
				this.argIndex = b;
				this.value = this.FetchOperand (a, b, c);
			}
		}
		
		private sealed class PassThroughState : AggregateColumn.AggregateState {
			public PassThroughState (EvdeFen.Sql.ColumnInfo a)
				: base (a) {}

			public override IRowCell Combine (CountingValue seed, IRowCell param) {
				return seed;
			}
		}
		
		
		private class SumState : AggregateColumn.AggregateState {
			public SumState (EvdeFen.Sql.ColumnInfo a)
				: base (a) {}

			public override IRowCell Combine (CountingValue seed, IRowCell param) {
				// The first non-null value is taken as is through GetHash(); later ones are merged
				// with the seed through lt.F.
				seed.SetValue (seed.IsNull () ? param.GetHash () : lt.F(seed, param).GetHash ());

			    // The count rises once per non-null value and is read by AverageState, so values
			    // 3, null, 5 add two to the count.
			    seed.Increment();

				return seed;
			}
		}
		
		private sealed class AverageState : AggregateColumn.SumState {
			public AverageState (EvdeFen.Sql.ColumnInfo a)
				: base (a) {}

			/// <summary>
			/// Rewrites the CountingValue held by the row, using lt.r on the value and its count; a
			/// null accumulator, where no non-null values arrived, is returned unchanged.
			/// </summary>
			public override IRowCell Complete (CountingValue a) {
				if (a != null && !a.IsNull()) {
					IRowCell b = lt.r (a, a.GetCount ());
					a.SetValue (b.GetHash ());
				}
				 
				return a;
			}
		}
		
		private sealed class CountState : AggregateColumn.AggregateState {
			public CountState ()
				: base (null) {}

			/// <summary>
			/// Records the aggregate flag for Combine; a missing slot seeds a count of 0 instead of
			/// null.
			/// </summary>
			public override CountingValue FetchOperand (DataRow2 a, int b, bool c) {
				isAggregate = c;
				return (a.Count > b ? (CountingValue) a.ItemAt (b) : (CountingValue) new CountingValue (0));
			}

			public override IRowCell Combine (CountingValue seed, IRowCell param) {
				// With the flag false, rows leave the count unchanged; with it true, each non-null
				// row adds one to the count and copies the count into the value.
				if (isAggregate) {
					seed.Increment();
					seed.SetValue (seed.GetCount());
				}
				
				return seed;
			}

			private bool isAggregate = false;

			public override int GetDataType () {
				return 11;
			}
			
			public override string GetDataTypeName () {
				return "integer";
			}
		}
		
		
		private sealed class MinState : AggregateColumn.AggregateState {
			public MinState (EvdeFen.Sql.ColumnInfo a)
				: base (a) {}

			public override IRowCell Combine (CountingValue seed, IRowCell param) {
				// The first non-null value is taken; after that the seed is replaced only when it
				// compares greater, so ties keep it. MaxState mirrors this, replacing when the
				// seed compares less.
				IRowCell val = seed.IsNull () ? param : (seed.CompareTo (param) > 0 ? param : seed);
				seed.SetValue (val.GetHash ());
				return seed;
			}
		}
		
		private sealed class MaxState : AggregateColumn.AggregateState {
			public MaxState (EvdeFen.Sql.ColumnInfo a)
				: base (a) {}

			public override IRowCell Combine (CountingValue seed, IRowCell param) {
				IRowCell val = seed.IsNull () ? param : (seed.CompareTo (param) < 0 ? param : seed);
				seed.SetValue (val.GetHash ());
				return seed;
			}
		}
	}
}
