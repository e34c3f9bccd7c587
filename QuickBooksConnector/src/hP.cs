/*
 * Reads the rows of one query table from a result opened through a connection and joins them onto
 * parent rows, feeding the output down a chain of child loaders, one per further table. The loader
 * with JoinType.NONE drives the chain: TryFetchPage sets the row limit and offset, and ExpandRows
 * reads its source one row at a time, expands each row through the child and filters it by the
 * select criteria. ExpandRows then groups and aggregates the rows, applies HAVING and the outer
 * grouping, and trims the helper columns. Joined loaders rescan their source for every parent row,
 * track matches by hash code and later emit outer-join leftovers padded with nulls. Bind must run
 * before any fetch; it binds children at increasing column offsets, and CanAdvance can step joined
 * sources through buffered pages. SqlResultLoader opens the result by running either the table's
 * stored select statement or SQL built from its referenced columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using EvdeFen.Sql;

namespace QuickBooksConnector {
	abstract class ResultLoader<TConnection, TResult> : LoaderBase, IChildLoader {
		private TResult result = default(TResult);
		private SqlTable table = null;
		private JoinType joinType;
		private IJoinKey joinCondition;
		private int tableIndex;
		private TConnection connection;
		/// <summary>
		/// Used as hash sets (values are the shared Marker). matchedLeft exists for LEFT and FULL
		/// joins, matchedRight for RIGHT and FULL joins; both are dropped once leftovers are
		/// collected.
		/// </summary>
		private Dictionary<int, object> matchedLeft;
		private Dictionary<int, object> matchedRight;
		/// <summary>
		/// Left rows that found no match yet, keyed by hash code; MarkMatched removes a row here if
		/// a later page matches it.
		/// </summary>
		private RowIndex unmatchedLeft;
		private int batchSize;
		private int pageCacheSize;
		private bool aggregated;
		private bool restart;
		/// <summary>
		/// Set when any aggregate's Ce() is true; forces FinishGroups to evaluate each group
		/// instead of copying group rows out directly.
		/// </summary>
		private bool needsGroupPass = false;
		private ColumnMap<ColumnRef, ColumnTarget> columnMap;
		private ExpressionList<IJoinKey> selectItems;
		private IJoinKey havingCondition;
		private ExpressionList<IJoinKey> havingTail = new ExpressionList<IJoinKey>();
		private IJoinKey outerKey;
		private ExpressionList<IJoinKey> outerKeyTail = new ExpressionList<IJoinKey>();
		/// <summary>
		/// Number of leading select items that form output columns; later items are filter criteria
		/// or group keys evaluated in FilterRows.
		/// </summary>
		private int selectCount = -1;
		private int columnCount;
		private int columnOffset;
		private ExpressionList<DataRow2> rows = new ExpressionList<DataRow2>();
		private IChildLoader child;
		private GroupMap groups;
		private GroupMap outerGroups;
		private ColumnInfo[] columnInfos;
		/// <summary>
		/// While set, NextRow and RewindSource go through this buffer instead of the result;
		/// FillPageBuffer and CollectUnmatchedRight clear it temporarily to reach the result
		/// itself.
		/// </summary>
		private PageBuffer pageBuffer;
		private bool childPages = false;
		/// <summary>
		/// True when a query with aggregates but no formula-result items should produce one row
		/// even if no group was formed; FinishGroups clears it after one use.
		/// </summary>
		private bool emitEmptyAggregate = false;
		/// <summary>
		/// Counts down the rows still allowed; zero means the limit is hit. TryFetchPage(true) with
		/// maxRows 10 and offset 5 sets it to 15, so 10 rows remain after the first 5 are skipped.
		/// </summary>
		private int rowsRemaining = int.MaxValue;
		private int maxRows, offset;

		/// <summary>
		/// The batch size must be at least 10, as checked by Guard.n; paging and limit state is set
		/// later by Bind and TryFetchPage.
		/// </summary>
		protected ResultLoader(TConnection connection, bool option, int batchSize, int pageCacheSize, int maxRows, int offset,
			SqlTable table, int tableIndex, JoinType joinType) {
			this.connection = connection;
			this.batchSize = batchSize;
			aggregated = false;
			this.tableIndex = tableIndex;
			this.table = table;
			this.joinType = joinType;
			this.pageCacheSize = pageCacheSize;
			this.maxRows = maxRows;
			this.offset = offset;

			Guard.n(this.batchSize >= 10);
		}

		private bool LimitReached() {
			bool reached = rowsRemaining == 0;
			return reached;
		}

		/// <summary>
		/// Decrements the limit only at the stage that produces final rows: when a group map
		/// exists, raw rows (grouped true) are not counted, and when an outer group map exists,
		/// rows before outer grouping (outer true) are not counted either.
		/// </summary>
		private void CountRow(bool grouped, bool outer) {
			if (groups != null && grouped) {
				return;
			}

			if (outerGroups != null && outer) {
			} else if (rowsRemaining > 0) {
				--rowsRemaining;
			}
		}

		private bool IsFull() {
			// An aggregated query compares against int.MaxValue, which in practice removes the
			// batch limit so the whole source is grouped in one ExpandRows call.
			bool full = GetRows().GetCount() >= (aggregated ? int.MaxValue : batchSize);
			return full;
		}

		/// <summary>
		/// For JoinType.NONE this only wraps the single right row, returning null at end of source.
		/// For a join it consumes every remaining right row, keeps the combinations whose ON
		/// condition is TRUE (NULL or FALSE drop the pair) and records the matches.
		/// </summary>
		private ExpressionList<DataRow2> JoinRows(DataRow2 left, DataRow2 right) {
			Guard.n(joinType.Equals(JoinType.NONE) || left != null);

			ExpressionList<DataRow2> joined;
			if (joinType.Equals(JoinType.NONE)) {
				if (right == null) {
					return null;
				}

				joined = new ExpressionList<DataRow2>();
				joined.Add(right);
				return joined;
			}

			joined = new ExpressionList<DataRow2>();
			while (right != null) {
				DataRow2 combined = Combine(left, right);

				// Skip rows that are at ON or WHERE criteria are not TRUE
				bool matches = joinCondition == null || joinCondition.Evaluate(combined).Equals(TriStateBool.True);
				if (matches) {
					joined.Add(combined);
					MarkMatched(left, right);
				}

				right = NextRow();
			}

			// A left row with no match on this pass is remembered so a LEFT or FULL join can emit
			// it later with null right columns.
			if (joined.GetCount() == 0) {
				RememberUnmatched(left);
			}

			return joined;
		}

		/// <summary>
		/// Appends the right row's cells after the left row's cells, or columnCount null cells when
		/// right is null; the result is what Deepen returns for the left row.
		/// </summary>
		private DataRow2 Combine(DataRow2 left, DataRow2 right) {
			left = left.Deepen();

			if (right == null) {
				// Add empty rows for right table if left table exists
				for (int n = 0; n < columnCount; n++) {
					left.AddFlattened(Constant.Null);
				}
			} else {
				foreach (IRowCell cell in right) {
					left.AddFlattened(cell);
				}
			}

			return left;
		}

		/// <summary>
		/// Without a page buffer this restarts the result cursor and resets rowCounter, which is
		/// static and so shared by all loaders.
		/// </summary>
		private void RewindSource(DataRow2 row) {
			try {
				if (pageBuffer != null) {
					pageBuffer.c(row);
				} else {
					ResetCursor(result);
					rowCounter = 0;
				}
			} catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// Returns null at end of source; callers treat null as the stop signal.
		/// </summary>
		private DataRow2 NextRow() {
			DataRow2 row;
			try {
				if (pageBuffer != null) {
					row = pageBuffer.F();
				} else {
					row = ReadRow(result, new ExpressionGroup(++rowCounter));
				}
			} catch (Exception e) {
				throw e;
			}

			return row;
		}

		/// <summary>
		/// Rewinding first lets a joined loader rescan its whole source for each parent row. Empty
		/// or null join results skip the child, so end of source propagates as null.
		/// </summary>
		private ExpressionList<DataRow2> ReadBatch(DataRow2 left, bool rewind) {
			if (rewind) {
				RewindSource(left);
			}

			DataRow2 first = NextRow();
			ExpressionList<DataRow2> joined = this.JoinRows(left, first);
			if (joined == null || joined.GetCount() == 0) {
				return joined;
			}

			ExpressionList<DataRow2> expanded = new ExpressionList<DataRow2>();
			expanded.AddRange(child == null ? joined : child.ExpandRows(joined));
			return expanded;
		}

		/// <summary>
		/// Returns the input unchanged when there are no select items; otherwise each accepted row
		/// is rebuilt as the select columns followed by the outer-key tail and the HAVING tail.
		/// </summary>
		private ExpressionList<DataRow2> FilterRows(ExpressionList<DataRow2> source, bool keepAll) {
			if (selectItems.Count == 0) {
				return source;
			}

			ExpressionList<DataRow2> output = new ExpressionList<DataRow2>();
			using (RowEnumerator<DataRow2> sourceRows = source.CreateEnumerator()) {
				while (sourceRows.MoveNext()) {
					DataRow2 row = sourceRows.Current;
					if (LimitReached()) { // Stop when MAXROWS is reached
						break;
					}
					RowExpression groupKey = null;
					bool accepted = true;

					// Walks only the trailing criteria items, from last to selectCount; nullable
					// items are join conditions handled by join loaders and are skipped here.
					for (int n = selectItems.Count - 1; n >= selectCount && accepted; n--) {
						IJoinKey item = selectItems[n];
						if (item.IsNullable()) {
							continue;
						}

						IRowCell value = item.Evaluate(row);
						// When several formula or row-source items exist, the one with the lowest
						// index is read last and becomes the group key.
						if (item.IsFormulaResult() || item.IsRowSource()) {
							groupKey = (RowExpression) value;
						} else {
							Guard.n(value is TriStateBool);
							// keepAll forces acceptance of the synthetic all-null row built by
							// FinishGroups.
							accepted = keepAll || value.Equals(TriStateBool.True);
						}
					}

					if (!accepted) {
						continue;
					}

					ExpressionGroup outputRow = new ExpressionGroup(row.GetSize());

					if (groups != null) {
						groups.x(groupKey, outputRow);
					}

					// Column layout example: selectCount 3, two outer-key tail items and one
					// HAVING tail item give cells 0–2, 3–4 and 5; the finishing passes later trim
					// the tails from the end.
					AppendColumns(row, outputRow, selectItems, selectCount, 0, groups, groupKey, keepAll);
					AppendColumns(row, outputRow, outerKeyTail, outerKeyTail.GetCount(), selectCount, groups, groupKey, keepAll);
					AppendColumns(row, outputRow, havingTail, havingTail.GetCount(), selectCount + outerKeyTail.GetCount(), groups, groupKey, keepAll);

					output.Add(outputRow);
					CountRow(true, true);
				}
			}

			return output;
		}

		/// <summary>
		/// Aggregate items are first told, through j, which group state and column position to
		/// accumulate into; the evaluated value is then appended to the target.
		/// </summary>
		private void AppendColumns(DataRow2 source, ExpressionGroup target, ExpressionList<IJoinKey> items, int count, int position,
			GroupMap groupMap, RowExpression groupKey, bool keepAll) {
			for (int n = 0; n < count; n++) {
				IJoinKey item = items[n];
				if (item.IsAggregate()) {
					((JoinKeyNode) item).j(groupMap.h(groupKey), n + position, keepAll);
				}

				IRowCell value = item.Evaluate(source);
				target.AddFlattened(value);
			}
		}

		/// <summary>
		/// Refills the shared rows list; the root reads its own source, while joined loaders join
		/// each parent row against a full rescan of theirs.
		/// </summary>
		public ExpressionList<DataRow2> ExpandRows(ExpressionList<DataRow2> parentRows) {
			rows.Clear();

			if (LimitReached()) {
				return GetRows();
			}

			if (joinType.Equals(JoinType.NONE)) {
				// restart comes from TryFetchPage, so only a reset fetch rewinds the root source.
				bool rewind = restart;
				if (childPages) {
					rewind = CanAdvance(rewind);
				}

				ExpressionList<DataRow2> batch;
				// With child paging, the root source is rescanned once for each page the child
				// chain advances to, until the batch fills or the limit is hit.
				do {
					batch = ReadBatch(null, rewind);
					while (batch != null) {
						GetRows().AddRange(this.FilterRows(batch, false));

						// Without child paging the batch stops at batchSize rows; later calls
						// continue from the current cursor.
						if (LimitReached() || (!childPages && this.IsFull())) {
							break;
						}
						batch = ReadBatch(null, false);
					}
					rewind = true;
				} while (childPages && !this.IsFull() && !LimitReached() && CanAdvance(false));

				// Outer-join leftovers are gathered only when this batch produced nothing or when
				// aggregating, so they follow all matched rows or join the groups.
				if (GetRows().GetCount() == 0 || aggregated) {
					GetRows().AddRange(this.FilterRows(CollectRows(), false));
				}

				// Group finishing must precede outer grouping, because FinishOuterGroups reads the
				// outer-key tail cells that FinishGroups leaves in place.
				this.FinishGroups();
				FinishOuterGroups();
			} else {
				// Non-root loaders need non-null parentRows; only the root is called with null.
				using (RowEnumerator<DataRow2> parents = parentRows.CreateEnumerator()) {
					while (parents.MoveNext()) {
						GetRows().AddRange(ReadBatch(parents.Current, true));
					}
				}
			}

			return GetRows();
		}

		/// <summary>
		/// Builds this loader's unmatched-left and unmatched-right rows, then pushes them through
		/// the child (page by page when joined and pageable) and appends the child's own leftovers.
		/// </summary>
		public ExpressionList<DataRow2> CollectRows() {
			ExpressionList<DataRow2> collected = new ExpressionList<DataRow2>();
			collected.AddRange(CollectUnmatchedLeft());
			collected.AddRange(CollectUnmatchedRight());

			if (child != null) {
				ExpressionList<DataRow2> expanded = new ExpressionList<DataRow2>();
				bool paging = IsJoined() && child.CanAdvance(true);

				do {
					expanded.AddRange(child.ExpandRows(collected));
				} while (paging && child.CanAdvance(false));

				expanded.AddRange(child.CollectRows());
				collected = expanded;
			}

			return collected;
		}

		/// <summary>
		/// Pads a row with nulls for this table's columns and for every child's, matching the full
		/// width of a joined row.
		/// </summary>
		public DataRow2 AppendNullCells(DataRow2 row) {
			for (int n = 0; n < columnCount; n++) {
				row.AddFlattened(new WrappedValue(null));
			}

			return child == null ? row : child.AppendNullCells(row);
		}

		/// <summary>
		/// Binds every select item and counts aggregates, formula results and row sources; any of
		/// these switches the loader to grouped mode with a new group map.
		/// </summary>
		private void BindExpressions(RowSchema schema) {
			int aggregateCount = 0;
			int formulaCount = 0;
			int rowSourceCount = 0;

			using (RowEnumerator<IJoinKey> items = selectItems.CreateEnumerator()) {
				while (items.MoveNext()) {
					IJoinKey item = items.Current;
					item.Bind(schema);

					if (item.IsAggregate()) {
						aggregateCount++;
						needsGroupPass = needsGroupPass || (((JoinKeyNode) item).Ce());
					}
					if (item.IsFormulaResult()) {
						formulaCount++;
					}
					if (item.IsRowSource()) {
						rowSourceCount++;
					}
				}
			}

			if (aggregateCount > 0 || formulaCount > 0 || rowSourceCount > 0) {
				aggregated = true;
				groups = new GroupMap();
			}

			// Tail items are numbered right after the select columns, outer-key tail first, then
			// HAVING tail, matching the order used by AppendColumns.
			int position = selectCount;
			if (outerKey != null) {
				outerGroups = new GroupMap();
			}

			using (RowEnumerator<IJoinKey> items = outerKeyTail.CreateEnumerator()) {
				while (items.MoveNext()) {
					IJoinKey item = items.Current;
					item.SetPosition(position++);
					item.Bind(schema);
				}
			}

			using (RowEnumerator<IJoinKey> items = havingTail.CreateEnumerator()) {
				while (items.MoveNext()) {
					IJoinKey item = items.Current;
					item.SetPosition(position++);
					item.Bind(schema);
				}
			}

			emitEmptyAggregate = aggregateCount > 0 && formulaCount == 0;
		}

		/// <summary>
		/// INNER and NONE joins need no tracking; RIGHT gets right-side tracking, LEFT gets
		/// left-side, FULL gets both.
		/// </summary>
		private void InitJoinTracking() {
			if (!joinType.Equals(JoinType.RIGHT) && !joinType.Equals(JoinType.LEFT) &&
				!joinType.Equals(JoinType.FULL)) {
				return;
			}

			if (!joinType.Equals(JoinType.LEFT)) {
				matchedRight = new Dictionary<int, object>();
			}

			if (!joinType.Equals(JoinType.RIGHT)) {
				unmatchedLeft = new RowIndex();
				matchedLeft = new Dictionary<int, object>();
			}
		}

		/// <summary>
		/// Replaces the filtered rows with one row per group, evaluating aggregates and HAVING
		/// where needed, and clears the group map afterwards for the next call.
		/// </summary>
		private void FinishGroups() {
			bool hasGroups = groups != null && groups.Count != 0;

			if (!hasGroups) {
				if (!emitEmptyAggregate) {
					return;
				} // else always output one row

				// With no input rows, an all-null row pushed through FilterRows with keepAll
				// creates the single group that aggregates such as counts report on; the
				// FilterRows output itself is discarded.
				DataRow2 empty = AppendNullCells(new ExpressionGroup(0));
				ExpressionList<DataRow2> single = new ExpressionList<DataRow2>();
				single.Add(empty);
				this.FilterRows(single, true);
			}
			emitEmptyAggregate = false;

			GetRows().Clear();

			try {
				bool needsPass = needsGroupPass || havingCondition != null || outerKey != null;
				// Without aggregate evaluation, HAVING or outer key, group rows are already final
				// and are copied out until the limit.
				if (!needsPass) {
					foreach (DataRow2 row in groups.Values) {
						if (LimitReached()) { // Stop when MAXROWS is reached
							break;
						}
						GetRows().Add(row);
						CountRow(false, true);
					} // foreach
					return;
				}

				foreach (DataRow2 row in groups.Values) {
					if (LimitReached()) { // Stop when MAXROWS is reached
						break;
					}

					int n = 0;
					for (; n < selectCount; n++) {
						IJoinKey item = selectItems[n];
						if (item.IsAggregate()) {
							((JoinKeyNode) item).EvaluateGroup(row);
						}
					}

					if (havingCondition == null) {
						GetRows().Add(row);
						CountRow(false, true);
						continue;
					}

					// Skip rows that are not HAVING TRUE
					if (!havingCondition.EvaluateGroup(row).Equals(TriStateBool.True)) {
						continue;
					}

					// The HAVING tail cells are last in the row, so removing that many cells from
					// the end leaves the select columns and the outer-key tail.
					int extra = havingTail.GetCount();
					for (n = row.Count - 1; n >= 0 && extra > 0; n--, extra--) {
						row.RemoveAt(n);
					}

					GetRows().Add(row);
					CountRow(false, true);
				} // foreach
			} finally {
				groups.Clear();
			}
		}

		private void FinishOuterGroups() {
			if (outerKey == null) {
				return;
			}

			try {
				using (RowEnumerator<DataRow2> current = GetRows().CreateEnumerator()) {
					while (current.MoveNext()) {
						DataRow2 row = current.Current;
						// The key is evaluated before trimming because it reads the outer-key tail
						// cells that are then removed.
						RowExpression key = (RowExpression) outerKey.EvaluateGroup(row);
						int extra = outerKeyTail.GetCount();
						for (int n = row.Count - 1; n >= 0 && extra > 0; n--, extra--) {
							row.RemoveAt(n);
						}

						outerGroups.F(key, row);
					}
				}
				GetRows().Clear();

				// Only the outer groups reach the output, and they are counted against the limit
				// here.
				foreach (DataRow2 grouped in outerGroups.Values) {
					if (LimitReached()) { // Stop when MAXROWS is reached
						break;
					}
					GetRows().Add(grouped);
					CountRow(false, false);
				} // foreach
			} finally {
				outerGroups.Clear();
			}
		}

		/// <summary>
		/// Rows are identified only by GetHashCode, so two rows with equal hash codes count as the
		/// same row for outer-join bookkeeping.
		/// </summary>
		private void MarkMatched(DataRow2 left, DataRow2 right) {
			// right is second (!= null) JOIN table

			int hash;
			if (matchedRight != null) {
				hash = right.GetHashCode();

				if (!matchedRight.ContainsKey(hash)) {
					matchedRight.Add(hash, Marker);
				}
			}

			if (matchedLeft != null) {
				int leftHash = left.GetHashCode();
				if (!matchedLeft.ContainsKey(leftHash)) {
					matchedLeft.Add(leftHash, Marker);
				}
				// A left row left unmatched on an earlier page is withdrawn once any later page
				// matches it.
				if (unmatchedLeft != null) {
					unmatchedLeft.Remove(leftHash);
				}
			}
		}

		/// <summary>
		/// Skips rows already matched on another page, so a row is never both matched and pending.
		/// </summary>
		private void RememberUnmatched(DataRow2 left) {
			if (unmatchedLeft == null) {
				return;
			}

			int hash = left.GetHashCode();
			if (matchedLeft.ContainsKey(hash)) {
				return;
			}

			unmatchedLeft.y(hash, left);
		}

		/// <summary>
		/// Rescans the whole result, not the current page, and emits each right row never matched,
		/// prefixed with columnOffset nulls for the tables to its left.
		/// </summary>
		private ExpressionList<DataRow2> CollectUnmatchedRight() {
			ExpressionList<DataRow2> collected = new ExpressionList<DataRow2>();

			if (matchedRight == null) {
				return collected;
			}

			PageBuffer saved = pageBuffer;

			// Hiding the page buffer makes RewindSource and NextRow use the result cursor; the
			// finally restores it even if reading throws.
			pageBuffer = null;
			try {
				RewindSource(null);

				DataRow2 row = NextRow();
				while (row != null) {
					if (!matchedRight.ContainsKey(row.GetHashCode())) {
						// Create the NULL join
						DataRow2 joined = new ExpressionGroup(row.GetSize());
						for (int n = 0; n < columnOffset; n++)
							joined.AddFlattened(Constant.Null);
						foreach (IRowCell cell in row)
							joined.AddFlattened(cell);
						collected.Add(joined);
					}

					row = NextRow();
				}
			} finally {
				pageBuffer = saved;
			}
			// Clearing the tracking makes this a one-time collection; later calls return an empty
			// list.
			matchedRight = null;

			return collected;
		}

		/// <summary>
		/// Pads each pending left row with nulls for this table and then drops the left-side
		/// tracking, so leftovers are emitted only once.
		/// </summary>
		private ExpressionList<DataRow2> CollectUnmatchedLeft() {
			ExpressionList<DataRow2> collected = new ExpressionList<DataRow2>();

			if (unmatchedLeft == null) {
				return collected;
			}

			using (RowEnumerator<DataRow2> pending = unmatchedLeft.h().CreateEnumerator()) {
				while (pending.MoveNext()) {
					collected.Add(Combine(pending.Current, null));
				}
			}

			unmatchedLeft = null;
			matchedLeft = null;

			return collected;
		}

		/// <summary>
		/// Returns the live list that ExpandRows clears and refills; TryFetchPage relies on holding
		/// this same list across refills.
		/// </summary>
		public ExpressionList<DataRow2> GetRows() {
			ExpressionList<DataRow2> current = rows;
			return current;
		}

		public LoaderBase GetLoaderBase() {
			LoaderBase loader = this;
			return loader;
		}

		public int GetRowCount() {
			int count = rows.GetCount();
			return count;
		}

		/// <summary>
		/// Opens this loader's result, registers its columns at columnStart and binds the child
		/// right after them. For example, a root with 4 columns binds its child at 4, and a
		/// 3-column child binds its own child at 7.
		/// </summary>
		public void Bind(SelectBuilder builder, int columnStart) {
			Guard.n(columnStart >= 0);

			if (result != null) {
				Release();
			}

			// The row cap is handed to the builder only without an offset, because TryFetchPage
			// skips offset rows locally and a capped source would then come up short.
			builder.fG(offset <= 0 ? maxRows : -1, -1);
			// A bookmark is requested whenever the source will be rewound, as NeedsBookmark shows.
			result = OpenResult(connection, builder, table, NeedsBookmark());
			Guard.n(result != null);

			RowSchema schema = builder.jL();

			ColumnInfo[] infos = FetchColumns(schema);
			columnOffset = columnStart;
			columnCount = infos.Length;
			RegisterColumns(builder, infos);

			// The child registers its columns before the root binds its select items against the
			// shared schema.
			if (child != null) {
				child.Bind(builder, columnOffset + columnCount);
			}

			if (joinType.Equals(JoinType.NONE)) {
				selectItems = builder.Co();
				selectCount = builder.jf();
				havingCondition = SplitFirst(builder.Cz(), havingTail);
				outerKey = SplitFirst(builder.jv(), outerKeyTail);

				BindExpressions(schema);

				childPages = child != null && child.CanPage();
			} else {
				InitJoinTracking();
			}

			// Runs for every loader; the root normally finds no condition matching its own alias
			// and joins nothing.
			FindJoinCondition(builder);

			columnMap = builder.fs(table, columnOffset);
		}

		/// <summary>
		/// Takes the first nullable select item whose source text equals this table's alias,
		/// case-insensitively, as the ON condition.
		/// </summary>
		private void FindJoinCondition(SelectBuilder builder) {
			using (RowEnumerator<IJoinKey> items = builder.Co().CreateEnumerator()) {
				while (items.MoveNext()) {
					IJoinKey item = items.Current;
					if (!item.IsNullable() || StringUtils.CompareIgnoreCase(item.GetSourceText(), table.GetAlias()) != 0) {
						continue;
					}

					joinCondition = item;
					item.Bind(builder.jL());
					return;
				}
			}
		}

		/// <summary>
		/// Example: [a, b, c] returns a and leaves rest as [b, c]; an empty source returns null
		/// with rest empty.
		/// </summary>
		private IJoinKey SplitFirst(ExpressionList<IJoinKey> source, ExpressionList<IJoinKey> rest) {
			rest.Clear();
			if (source.GetCount() > 0) {
				for (int n = 1; n < source.GetCount(); n++) {
					rest.Add(source.ItemAt(n));
				}
				return source.ItemAt(0);
			}
			return null;
		}

		private bool NeedsBookmark() {
			bool needed = child != null || !joinType.Equals(JoinType.NONE);
			return needed;
		}

		private ColumnInfo[] FetchColumns(RowSchema schema) {
			ColumnInfo[] infos = GetColumns(result, schema);
			return infos;
		}

		private void RegisterColumns(SelectBuilder builder, ColumnInfo[] infos) {
			builder.R(table, infos, columnOffset);
		}

		public void SetChildLoader(IChildLoader loader) {
			child = loader;
		}

		/// <summary>
		/// A reset recomputes the limit as maxRows plus offset and skips offset rows, fetching
		/// further batches while rows remain to skip. For example, offset 5 with a first batch of 3
		/// drops those 3, refills the same list and drops 2 more.
		/// </summary>
		public bool TryFetchPage(bool reset) {
			restart = reset;

			int skip = 0;
			if (reset) {
				rowsRemaining = int.MaxValue;

				if (this.maxRows >= 0) {
					rowsRemaining = this.maxRows;
					if (offset >= 0) {
						rowsRemaining += offset;
					}
				}
				if (offset > 0) {
					skip = offset;
				}
			}

			ExpressionList<DataRow2> page = ExpandRows(null);
			while (skip > 0 && page != null && page.GetCount() > 0) {
				while (skip > 0 && page.GetCount() > 0) {
					page.RemoveAt(0);
					skip--;
				}

				if (skip == 0) {
					return (page.GetCount() > 0);
				}

				// The recursive call refills the same rows list that page refers to, so the loop
				// continues skipping in it.
				TryFetchPage(false);
			}

			return (page != null && page.GetCount() > 0);
		}

		/// <summary>
		/// Paging needs a positive cache size on every joined loader down the chain.
		/// </summary>
		public bool CanPage() {
			bool canPage = pageCacheSize > 0 && IsJoined() && (child == null || child.CanPage());
			return canPage;
		}

		/// <summary>
		/// Advances the chain like an odometer: the innermost loader moves to its next page first;
		/// on a rewind, a loader whose child ran out loads its own next page and rewinds the child.
		/// </summary>
		public bool CanAdvance(bool rewind) {
			bool childAdvanced = false;
			if (child != null) {
				childAdvanced = child.CanAdvance(rewind);
				if (!childAdvanced) {
					if (!rewind) {
						return false;
					} else {
						return IsJoined() && FillPageBuffer(false) && child.CanAdvance(true);
					}
				} else if (!rewind) {
					return true;
				}
			}

			// A rewind reports true even if the first page is empty, so the scan still runs and
			// outer-join leftovers can be produced.
			return IsJoined() ? (FillPageBuffer(rewind) || rewind) : childAdvanced;
		}

		private bool IsJoined() {
			bool joined = joinType.Equals(JoinType.INNER) || joinType.Equals(JoinType.RIGHT) || joinType.Equals(JoinType.LEFT) ||
			         joinType.Equals(JoinType.FULL);
			return joined;
		}

		/// <summary>
		/// Reuses or creates the buffer and fills it from the result until buffer.S refuses a row;
		/// the field is cleared during filling so NextRow reads the result rather than the old
		/// buffer.
		/// </summary>
		private bool FillPageBuffer(bool rewind) {
			PageBuffer buffer = pageBuffer;

			if (buffer != null) {
				buffer.Clear();
			} else {
				buffer = new PageBuffer(pageCacheSize, columnMap);
			}
			pageBuffer = null;

			if (rewind) {
				RewindSource(null);
			}

			while (buffer.S(NextRow())) ;

			pageBuffer = buffer;
			return buffer.r() > 0;
		}

		/// <summary>
		/// Closes the whole chain's results; Bind calls this before reopening.
		/// </summary>
		public void Release() {
			CloseResult(result);
			result = default(TResult);

			if (child != null) {
				child.Release();
			}
		}

		public int GetColumnCount() {
			int count = GetColumnInfos().Length;
			return count;
		}

		/// <summary>
		/// Computed once and cached: each of the first selectCount items contributes one column per
		/// leaf, numbered consecutively, so items with 1 and 2 leaves give positions 0, 1 and 2.
		/// </summary>
		public ColumnInfo[] GetColumnInfos() {
			if (columnInfos != null) {
				return columnInfos;
			}

			ExpressionList<ColumnInfo> infos = new ExpressionList<ColumnInfo>();

			int position = 0;
			for (int n = 0; n < selectCount; n++) {
				IJoinKey item = selectItems.ItemAt(n);
				IJoinKey[] leaves = item.GetLeaves();
				for (int m = 0; m < leaves.Length; m++) {
					IJoinKey leaf = leaves[m];
					ColumnInfo info = leaf.GetColumnInfo(position);
					Guard.n(info != null);
					infos.Add(info);
					position++;
				}
			}

			columnInfos = infos.ToArrayOf(typeof(ColumnInfo));

			return columnInfos;
		}

		public void AddPageWatcher(INextPageWatcher watcher) {
			AttachPageWatcher(result, watcher);
			if (child != null) {
				child.AddPageWatcher(watcher);
			}
		}

		protected abstract ColumnInfo[] GetColumns(TResult resultSet, RowSchema schema);

		protected abstract void CloseResult(TResult resultSet);

		protected abstract TResult OpenResult(TConnection connection, SelectBuilder builder, SqlTable table, bool bookmark);

		protected abstract void ResetCursor(TResult resultSet);

		/// <summary>
		/// Implementations return null when the result has no more rows; NextRow and every loop
		/// here stop on that null.
		/// </summary>
		protected abstract DataRow2 ReadRow(TResult resultSet, DataRow2 row);

		protected abstract void AttachPageWatcher(TResult resultSet, INextPageWatcher watcher);

		/// <summary>
		/// Shared placeholder value for the hash-set dictionaries.
		/// </summary>
		private static object Marker = new object();
		private static int rowCounter = 0;
	} // class ResultLoader

	/// <summary>
	/// Opens results through IDataAccess and reads them as IResultSet cursors.
	/// </summary>
	class SqlResultLoader : ResultLoader<IDataConnection, IResultSet> {
		private IDataAccess dataAccess;
		/// <summary>
		/// Rows are readable only after ResetCursor sets this, so the first fetch must be a reset;
		/// it falls back to false at end of data.
		/// </summary>
		private bool cursorOpen = false;

		internal SqlResultLoader(IDataConnection connection, IDataAccess dataAccess, bool option, int batchSize, int pageCacheSize,
			int maxRows, int offset, SqlTable table, int tableIndex,
			JoinType joinType) : base(connection, option, batchSize, pageCacheSize, maxRows, offset, table, tableIndex, joinType) {
			this.dataAccess = dataAccess;
		}

		protected override ColumnInfo[] GetColumns(IResultSet resultSet, RowSchema schema) {
			ColumnInfo[] infos = resultSet.GetMetadata();
			return infos;
		}

		protected override void CloseResult(IResultSet resultSet) {
			if (resultSet != null) {
				resultSet.Close();
			}
		}

		protected override IResultSet OpenResult(IDataConnection connection, SelectBuilder builder, SqlTable table, bool bookmark) {
			// The flags are nonzero only when a bookmark is needed.
			int flags = bookmark ? 16 : 0;

			var query = table.GetQuery();
			// A table backed by a select or union statement runs that statement; any other table
			// gets a generated SELECT.
			IResultSet resultSet = (query != null && (query is SqlSelectStatement || query is SqlSelectUnionStatement))
				? ExecuteStatement(query, connection, flags)
				: ExecuteTableQuery(table, builder, flags);

			return resultSet;
		}

		private IResultSet ExecuteTableQuery(SqlTable table, SelectBuilder builder, int flags) {
			RowSchema schema = builder.jL();

			XmlBuilder sql = new XmlBuilder();
			sql.XI("SELECT ");
			ExpressionList<ColumnRef> columns = schema.CY(table.GetAlias());

			// The whole row is selected when no columns are referenced or any referenced column is
			// named *.
			bool selectAll = columns.GetCount() == 0;
			bool hasEmpty = false;
			using (RowEnumerator<ColumnRef> items = columns.CreateEnumerator()) {
				while (items.MoveNext()) {
					ColumnRef column = items.Current;
					selectAll = selectAll || StringUtils.EqualsIgnoreCase(column.GetDisplayName(), "*");
					hasEmpty = hasEmpty || column.IsEmpty();
				}
			}

			bool written = false;
			if (selectAll) {
				sql.XI("[*]");
				written = true;
			}

			// With [*], only empty columns are added after it; otherwise every referenced column
			// is listed. For example, * plus one empty column yields [*] followed by that column.
			if (!selectAll || hasEmpty) {
				using (RowEnumerator<ColumnRef> items = columns.CreateEnumerator()) {
					while (items.MoveNext()) {
						ColumnRef column = items.Current;
						if (selectAll && !(column.IsEmpty())) {
							continue;
						}
						if (written) {
							sql.XI(", ");
						}
						sql.XI(column.jI());
						written = true;
					}
				}
			}

			sql.XI(" FROM ").XI(table.GetFullName('[', ']'));
			if (!StringUtils.IsNullOrEmpty(table.GetAlias())) {
				sql.XI(" AS [").XI(table.GetAlias()).XI("]");
			}

			// The builder supplies this table's criteria text and its parameters, which are passed
			// alongside the parsed query.
			string criteria = builder.Hw(table);
			sql.XI(" ").XI(criteria);

			ExpressionList<QueryParameter> parameters = builder.He(table);
			IResultSet resultSet = dataAccess.ExecuteQuery(new SQLQuery(SqlParser.Parse(sql.ToString()), 1), parameters, flags);

			return resultSet;

		}

		protected IResultSet ExecuteStatement(SqlQueryStatement statement, IDataConnection connection, int flags) {
			IDataNode node = dataAccess;
			// Climbs to the node whose parent is a SqlParentNode; the statement runs on that
			// parent, so one must exist among the ancestors.
			while (node.GetParent() != null && !(node.GetParent() is SqlParentNode)) {
				node = node.GetParent();
			}

			var parent = (SqlParentNode) node.GetParent();
			var parameters = new ExpressionList<QueryParameter>();
			foreach (SqlValueExpression value in statement.GetParameterList()) {
				var parameter = new QueryParameter(value.GetParameterName(), value.GetParameterDataType(), value.GetParameterValue());
				parameters.Add(parameter);
			}

			IResultSet resultSet = parent.Q(statement, parameters, flags);

			return resultSet;
		}

		/// <summary>
		/// Moves the cursor via Absolute and re-enables reading after an end of data.
		/// </summary>
		protected override void ResetCursor(IResultSet resultSet) {
			resultSet.Absolute(CursorPosition.a);
			cursorOpen = true;
		}

		/// <summary>
		/// Appends every column value of the next cursor row to the supplied row; once Next fails,
		/// reads keep returning null until the cursor is reset.
		/// </summary>
		protected override DataRow2 ReadRow(IResultSet resultSet, DataRow2 row) {
			bool hasRow = resultSet != null && cursorOpen && resultSet.Next();

			DataRow2 filled;
			if (!hasRow) {
				cursorOpen = false;
				filled = null;
			} else {
				int count = resultSet.GetColumnCount();
				for (int n = 0; n < count; n++) {
					row.AddFlattened(new WrappedValue(resultSet.GetValue(n)));
				}

				filled = row;
			}

			return filled;
		}

		protected override void AttachPageWatcher(IResultSet resultSet, INextPageWatcher watcher) {
			resultSet.AddNextPageWatcher(watcher);
		}
	} // class SqlResultLoader
}
