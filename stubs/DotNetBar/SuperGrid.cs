// Stand-in for DevComponents DotNetBar (not served by any registry): SuperGridControl.
// The grid's model (GridPanel with GridColumns, GridRows and GridCells, filled by hand or from a DataSource whose list it
// follows as it changes) is shown through a DataGridView that the control hosts; clicks, edits and selection in it are
// reported through the model.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnAutoSizeMode { NotSet, None, ColumnHeader, DisplayedCells, AllCells, DisplayedCellsExceptHeader, AllCellsExceptHeader, Fill }
    public enum ColumnResizeMode { None, MoveFollowingElements, MoveIntoFollowingElements }
    public enum ImageSizeMode { Normal, Stretch, Zoom, CenterImage }
    public enum ImageVisibility { NotSet, Auto, Always, Never }
    public enum KeyboardEditMode { EditOnEntry, EditOnKeystroke, EditOnKeystrokeOrF2, EditOnF2, EditProgrammatically }
    public enum RelativeRow { None, ActiveRow, DirtyRow, EditingRow, FirstRow, InsertRow, LastRow, RowHeader }
    public enum RelativeSelection { None, Cell, Row, Column, Primary, Selected }
    /// <summary>The row a grid activates first: the program's designers set it as a RelativeRow or as a RelativeSelection.</summary>
    public struct InitialRow
    {
        private readonly int value;
        private InitialRow(int value) { this.value = value; }
        public bool IsNone => value == 0;
        public static implicit operator InitialRow(RelativeRow row) => new InitialRow((int)row);
        public static implicit operator InitialRow(RelativeSelection selection) => new InitialRow((int)selection);
    }
    public enum RowFocusMode { None, AllCells, CellOnly }
    public enum RowHighlightType { None, Full, IndicatorOnly, PartialRow }
    public enum SelectionGranularity { Cell, Row, RowWithCellHighlight }
    public enum ActiveRowIndicatorStyle { None, Image, Highlight, Both }
    public enum GroupBoxEffects { NotSet, None, Move, Copy }
    public enum GroupBoxStyle { NotSet, Rectangular, RoundedRectangular }
    public enum GroupHeaderClickBehavior { None, ExpandCollapse, Select }
    public enum SortDirection { None, Ascending, Descending }
    public enum GroupChangedAction { Add, Remove, Reset }

    /// <summary>Anything shown in the grid: panel, row, column, cell.</summary>
    public abstract class GridElement
    {
        private bool visible = true;
        private GridPanel panel;

        public virtual GridPanel GridPanel
        {
            get { return (this as GridPanel) ?? panel; }
            internal set { panel = value; }
        }
        public SuperGridControl SuperGrid { get { return GridPanel == null ? null : GridPanel.SuperGrid; } }
        public object Tag { get; set; }
        public string Name { get; set; } = "";

        public virtual bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        internal void Changed()
        {
            var g = SuperGrid;
            if (g != null) g.Refill();
        }

        /// <summary>True for a group heading (not a data row).</summary>
        public bool IsGroup()
        {
            return this is GridGroup;
        }

        public void InvalidateRender()
        {
            var g = SuperGrid;
            if (g != null) g.Invalidate(true);
        }

        public void InvalidateLayout()
        {
            Changed();
        }
    }

    /// <summary>The rows (and groups) of a panel or group.</summary>
    public class GridItemsCollection : Collection<GridElement>
    {
        private readonly GridContainer owner;

        public GridItemsCollection() { }
        internal GridItemsCollection(GridContainer owner) { this.owner = owner; }

        public void AddRange(IEnumerable<GridElement> items)
        {
            foreach (var i in items) Add(i);
        }

        protected override void InsertItem(int index, GridElement item)
        {
            base.InsertItem(index, item);
            if (owner != null) { item.GridPanel = owner as GridPanel ?? owner.GridPanel; owner.Changed(); }
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (owner != null) owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (owner != null) owner.Changed();
        }
    }

    public abstract class GridContainer : GridElement
    {
        protected GridContainer()
        {
            Rows = new GridItemsCollection(this);
        }

        public GridItemsCollection Rows { get; }
        public bool Expanded { get; set; } = true;

        public override GridPanel GridPanel
        {
            get { return base.GridPanel; }
            internal set
            {
                base.GridPanel = value;
                foreach (var r in Rows) r.GridPanel = value;
            }
        }
    }

    /// <summary>The columns of a panel.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridPanel owner;

        public GridColumnCollection() { }
        internal GridColumnCollection(GridPanel owner) { this.owner = owner; }

        public GridColumn this[string name]
        {
            get
            {
                foreach (var c in this) if (c.Name == name) return c;
                foreach (var c in this) if (c.DataPropertyName == name) return c;
                return null;
            }
        }

        public int FindIndex(Predicate<GridColumn> match)
        {
            for (int i = 0; i < Count; i++) if (match(this[i])) return i;
            return -1;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.GridPanel = owner;
            if (owner != null)
            {
                foreach (var r in owner.AllRows()) r.Cells.EnsureCount(Count);
                owner.Changed();
            }
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (owner != null) owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (owner != null) owner.Changed();
        }
    }

    /// <summary>The caption line above a panel.</summary>
    public class GridCaption
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public string CheckCaptionText { get; set; } = "";
    }

    public class GridFilter
    {
        public bool Visible { get; set; }
    }

    public class GridGroupByRow
    {
        public bool Visible { get; set; }
        public ImageVisibility ImageVisibility { get; set; }
        public string WatermarkText { get; set; } = "";
        public GroupBoxStyle GroupBoxStyle { get; set; }
        public GroupBoxEffects GroupBoxEffects { get; set; }
    }

    public class GridColumnHeader
    {
        public int RowHeight { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>The styles of a panel's parts.</summary>
    public class DefaultVisualStyles
    {
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        public CellVisualStyles AlternateRowCellStyles { get; } = new CellVisualStyles();
        public CellVisualStyles CaptionStyles { get; } = new CellVisualStyles();
        public CellVisualStyles ColumnHeaderStyles { get; } = new CellVisualStyles();
    }

    /// <summary>A table of rows under a header of columns: the grid's model.</summary>
    public class GridPanel : GridContainer
    {
        private object dataSource;
        private string dataMember = "";
        private string filterExpr;

        public GridPanel()
        {
            Columns = new GridColumnCollection(this);
        }

        internal SuperGridControl Owner { get; set; }
        public new SuperGridControl SuperGrid { get { return Owner; } }

        public GridColumnCollection Columns { get; }
        public GridCaption Caption { get; } = new GridCaption();
        public GridFilter Filter { get; } = new GridFilter();
        public GridGroupByRow GroupByRow { get; } = new GridGroupByRow();
        public GridColumnHeader ColumnHeader { get; } = new GridColumnHeader();
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public bool AutoGenerateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool MultiSelect { get; set; } = true;
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowRowGridIndex { get; set; }
        public bool ShowTreeButtons { get; set; }
        public bool ShowTreeLines { get; set; }
        public bool ShowRowDirtyMarker { get; set; }
        public bool ShowRowErrors { get; set; }
        public bool ShowInvalidRowMarker { get; set; }
        public InitialRow InitialActiveRow { get; set; }
        public RelativeSelection InitialSelection { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableRowFiltering { get; set; }
        public bool EnableColumnFiltering { get; set; }
        public bool UseAlternateRowStyle { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public ColumnAutoSizeMode AutoSizeColumnsMode { get; set; }
        public RowHighlightType RowHighlightType { get; set; }
        public KeyboardEditMode KeyboardEditMode { get; set; }
        public GroupHeaderClickBehavior GroupHeaderClickBehavior { get; set; }
        public RowFocusMode RowFocusMode { get; set; }
        public ActiveRowIndicatorStyle ActiveRowIndicatorStyle { get; set; }
        public int DefaultRowHeight { get; set; }

        /// <summary>The columns the rows are sorted by, first one first.</summary>
        public List<GridColumn> SortColumns { get; } = new List<GridColumn>();
        public List<GridColumn> GroupColumns { get; } = new List<GridColumn>();

        /// <summary>A filter over the rows, e.g. [Status] = "Open" (DataTable sources only).</summary>
        public string FilterExpr
        {
            get { return filterExpr; }
            set { filterExpr = value; if (dataSource != null) Bind(); }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Follow(); Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Follow(); if (dataSource != null) Bind(); }
        }

        private IBindingList followed;

        /// <summary>Listens to the source's list (a binding source, a view, or the bound table's default view), so the rows
        /// follow it as it changes.</summary>
        private void Follow()
        {
            if (followed != null) followed.ListChanged -= SourceListChanged;
            followed = dataSource as IBindingList;
            if (followed == null && dataSource is IListSource) followed = SourceTable()?.DefaultView;
            if (followed != null) followed.ListChanged += SourceListChanged;
        }

        /// <summary>Rows added, removed, moved or reset make the rows again; a changed item gets its cells' new values.</summary>
        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) { Bind(); return; }
            var list = (IList)sender;
            object item = e.NewIndex >= 0 && e.NewIndex < list.Count ? list[e.NewIndex] : null;
            var changed = (item as DataRowView)?.Row;
            foreach (var r in AllRows())
            {
                if (r.DataItem != item && (changed == null || (r.DataItem as DataRowView)?.Row != changed)) continue;
                for (int i = 0; i < Columns.Count && i < r.Cells.Count; i++)
                {
                    object v = ReadValue(r.DataItem, Columns[i].DataPropertyName);
                    if (!Equals(v, r.Cells[i].Value)) r.Cells[i].Show(v);
                }
            }
        }

        /// <summary>All rows, groups left out.</summary>
        internal IEnumerable<GridRow> AllRows()
        {
            return Flatten(Rows);
        }

        private static IEnumerable<GridRow> Flatten(GridItemsCollection items)
        {
            foreach (var e in items)
            {
                var r = e as GridRow;
                if (r != null) yield return r;
                var g = e as GridGroup;
                if (g != null) foreach (var x in Flatten(g.Rows)) yield return x;
            }
        }

        private DataTable SourceTable()
        {
            var ds = dataSource;
            var bs = ds as BindingSource;
            if (bs != null) ds = bs.DataSource;
            var set = ds as DataSet;
            if (set != null)
            {
                string member = !string.IsNullOrEmpty(dataMember) ? dataMember : bs != null ? bs.DataMember : "";
                return !string.IsNullOrEmpty(member) && set.Tables.Contains(member) ? set.Tables[member] : set.Tables.Count > 0 ? set.Tables[0] : null;
            }
            var view = ds as DataView;
            if (view != null) return view.Table;
            return ds as DataTable;
        }

        /// <summary>The column filters and the panel filter joined, as a DataView row filter.</summary>
        private string RowFilter()
        {
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(filterExpr)) parts.Add("(" + filterExpr.Replace("\"", "'") + ")");
            foreach (var c in Columns)
                if (!string.IsNullOrWhiteSpace(c.FilterExpr)) parts.Add("(" + c.FilterExpr.Replace("\"", "'") + ")");
            return string.Join(" AND ", parts);
        }

        /// <summary>Makes the rows (and, when asked, the columns) from the data source.</summary>
        internal void Bind()
        {
            Rows.Clear();
            if (dataSource == null) { Changed(); return; }
            var table = SourceTable();
            IEnumerable items;
            if (table != null)
            {
                if (AutoGenerateColumns && Columns.Count == 0)
                    foreach (DataColumn dc in table.Columns) Columns.Add(new GridColumn(dc.ColumnName) { HeaderText = dc.Caption, DataPropertyName = dc.ColumnName });
                var view = new DataView(table);
                var bsView = (dataSource as BindingSource) != null ? null : dataSource as DataView;
                if (bsView != null) { view.RowFilter = bsView.RowFilter; view.Sort = bsView.Sort; }
                string filter = RowFilter();
                if (filter.Length > 0)
                {
                    try { view.RowFilter = string.IsNullOrEmpty(view.RowFilter) ? filter : "(" + view.RowFilter + ") AND " + filter; }
                    catch (Exception) { }
                }
                items = view;
            }
            else
            {
                items = dataSource as IEnumerable ?? new object[0];
                if (items is string) items = new object[0];
                if (AutoGenerateColumns && Columns.Count == 0)
                {
                    var first = items.Cast<object>().FirstOrDefault();
                    if (first != null)
                        foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(first))
                            Columns.Add(new GridColumn(p.Name) { HeaderText = p.DisplayName, DataPropertyName = p.Name });
                }
            }
            var rows = new List<GridRow>();
            foreach (var item in items)
            {
                var row = new GridRow { DataItem = item };
                for (int i = 0; i < Columns.Count; i++)
                    row.Cells.Add(new GridCell(ReadValue(item, Columns[i].DataPropertyName)));
                rows.Add(row);
            }
            var owner = Owner;
            Owner = null;
            foreach (var r in rows) Rows.Add(r);
            Owner = owner;
            Changed();
            if (Owner != null) Owner.RaiseDataBindingComplete(this);
        }

        internal static object ReadValue(object item, string property)
        {
            if (item == null || string.IsNullOrEmpty(property)) return null;
            var drv = item as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(property) ? drv[property] : null;
            var dr = item as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(property) ? dr[property] : null;
            var p = TypeDescriptor.GetProperties(item).Find(property, true);
            return p == null ? null : p.GetValue(item);
        }

        internal static void WriteValue(object item, string property, object value)
        {
            if (item == null || string.IsNullOrEmpty(property)) return;
            try
            {
                var drv = item as DataRowView;
                var dr = drv != null ? drv.Row : item as DataRow;
                if (dr != null)
                {
                    if (dr.Table.Columns.Contains(property)) dr[property] = value ?? DBNull.Value;
                    return;
                }
                var p = TypeDescriptor.GetProperties(item).Find(property, true);
                if (p != null && !p.IsReadOnly) p.SetValue(item, value);
            }
            catch (Exception) { }
        }

        public GridRow ActiveRow
        {
            get { return Owner == null ? null : Owner.CurrentRow(); }
        }

        public GridCell ActiveCell
        {
            get { return Owner == null ? null : Owner.CurrentCell(); }
        }

        /// <summary>The selected rows.</summary>
        public IEnumerable<GridElement> ActiveRows
        {
            get { return GetSelectedRows(); }
        }

        public int FirstOnScreenRowIndex
        {
            get { return Owner == null ? 0 : Owner.FirstDisplayedRow(); }
        }

        /// <summary>The row at an index of the panel's rows (groups left out).</summary>
        public GridRow GetRow(int index)
        {
            int i = 0;
            foreach (var r in AllRows()) { if (i == index) return r; i++; }
            return null;
        }

        public GridRow GetRowFromIndex(int index)
        {
            return GetRow(index);
        }

        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            var r = GetRow(rowIndex);
            return r == null || columnIndex < 0 || columnIndex >= r.Cells.Count ? null : r.Cells[columnIndex];
        }

        public bool SetActiveRow(GridRow row)
        {
            return Owner != null && row != null && Owner.Activate(row, null);
        }

        public bool SetActiveCell(GridCell cell)
        {
            return Owner != null && cell != null && Owner.Activate(cell.GridRow, cell);
        }

        public SelectedElementCollection GetSelectedRows()
        {
            var list = new SelectedElementCollection();
            foreach (var r in AllRows()) if (r.IsSelected) list.Add(r);
            return list;
        }

        public SelectedElementCollection GetSelectedCells()
        {
            var list = new SelectedElementCollection();
            foreach (var r in AllRows()) foreach (GridCell c in r.Cells) if (c.IsSelected) list.Add(c);
            return list;
        }

        public void ClearSelectedRows()
        {
            foreach (var r in AllRows()) r.IsSelected = false;
        }

        public void ClearAll()
        {
            Rows.Clear();
            Columns.Clear();
        }

        public void ExpandAll()
        {
            foreach (var g in Rows.OfType<GridGroup>()) g.Expanded = true;
            Changed();
        }

        public void CollapseAll()
        {
            foreach (var g in Rows.OfType<GridGroup>()) g.Expanded = false;
            Changed();
        }

        public void EnsureVisible(GridElement element)
        {
            var r = element as GridRow ?? (element as GridCell)?.GridRow;
            if (Owner != null && r != null) Owner.ScrollTo(r);
        }

        public void EnsureVisible()
        {
        }

        /// <summary>Sorts the rows by a column.</summary>
        public void SetSort(GridColumn column, SortDirection direction)
        {
            SortColumns.Clear();
            if (column == null || direction == SortDirection.None) { Changed(); return; }
            SortColumns.Add(column);
            column.SortDirection = direction;
            int ci = Columns.IndexOf(column);
            var sorted = Rows.OfType<GridRow>().ToList();
            sorted.Sort((a, b) =>
            {
                int r;
                return Owner != null && Owner.CompareByHandler(this, a.Cells[ci], b.Cells[ci], out r) ? r : CompareValues(a.Cells[ci].Value, b.Cells[ci].Value);
            });
            if (direction == SortDirection.Descending) sorted.Reverse();
            var owner = Owner;
            Owner = null;
            Rows.Clear();
            foreach (var r in sorted) Rows.Add(r);
            Owner = owner;
            Changed();
        }

        public void SetSort(GridColumn column)
        {
            SetSort(column, SortDirection.Ascending);
        }

        /// <summary>Groups the rows by a column: the rows are ordered by its value (null: no grouping).</summary>
        public void SetGroup(GridColumn column)
        {
            GroupColumns.Clear();
            if (column != null)
            {
                GroupColumns.Add(column);
                SetSort(column, SortDirection.Ascending);
            }
            if (Owner != null) Owner.RaiseGroupChanged(this, column == null ? GroupChangedAction.Reset : GroupChangedAction.Add, column);
        }

        public void SetGroup()
        {
            SetGroup(null);
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }

    public class SelectedElementCollection : List<GridElement>
    {
    }

    /// <summary>A group of rows under a heading.</summary>
    public class GridGroup : GridContainer
    {
        public string Text { get; set; } = "";
        public object GroupValue { get; set; }
        public GridColumn Column { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The cells of a row, by column index or column name.</summary>
    public class GridCellCollection : Collection<GridCell>
    {
        private readonly GridRow row;

        internal GridCellCollection(GridRow row) { this.row = row; }

        public GridCell this[string columnName]
        {
            get
            {
                var panel = row.GridPanel;
                if (panel == null) return null;
                var c = panel.Columns[columnName];
                int i = c == null ? -1 : panel.Columns.IndexOf(c);
                return i >= 0 && i < Count ? this[i] : null;
            }
        }

        internal void EnsureCount(int n)
        {
            while (Count < n) Add(new GridCell());
        }

        protected override void InsertItem(int index, GridCell item)
        {
            base.InsertItem(index, item);
            item.GridRow = row;
        }
    }

    /// <summary>A row of cells.</summary>
    public class GridRow : GridContainer
    {
        private bool selected;

        public GridRow()
        {
            Cells = new GridCellCollection(this);
        }

        /// <summary>A row with one cell per value.</summary>
        public GridRow(params object[] values) : this()
        {
            if (values != null) foreach (var v in values) Cells.Add(new GridCell(v));
        }

        public GridCellCollection Cells { get; }
        public object DataItem { get; internal set; }

        public GridCell this[int columnIndex] { get { return GetCell(columnIndex); } }
        public GridCell this[string columnName] { get { return Cells[columnName]; } }
        public bool IsDeleted { get; set; }
        public bool RowDirty { get; set; }
        public bool IsGroupRow { get { return false; } }
        public bool ReadOnly { get; set; }
        public bool Checked { get; set; }
        public string InfoText { get; set; } = "";
        public int RowHeight { get; set; }

        public override GridPanel GridPanel
        {
            get { return base.GridPanel; }
            internal set { base.GridPanel = value; if (value != null) Cells.EnsureCount(value.Columns.Count); }
        }

        /// <summary>Position of the row among the panel's rows.</summary>
        public int Index
        {
            get
            {
                var p = GridPanel;
                if (p == null) return -1;
                int i = 0;
                foreach (var r in p.AllRows()) { if (r == this) return i; i++; }
                return -1;
            }
        }

        public int RowIndex { get { return Index; } }
        public int GridIndex { get { return Index; } }

        public bool IsSelected
        {
            get { var g = SuperGrid; return g != null ? g.IsRowSelected(this) : selected; }
            set { selected = value; var g = SuperGrid; if (g != null) g.SelectRow(this, value); }
        }

        public bool IsActive { get { var p = GridPanel; return p != null && p.ActiveRow == this; } }

        /// <summary>The value of the cell under the named column.</summary>
        public object GetValue(string columnName)
        {
            var c = Cells[columnName];
            return c == null ? null : c.Value;
        }

        public GridCell GetCell(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < Cells.Count ? Cells[columnIndex] : null;
        }
    }

    /// <summary>A column of a panel: header, width, editing and the data field it shows.</summary>
    public class GridColumn : GridElement
    {
        private string headerText;
        private int width = 100;

        public GridColumn() { }
        public GridColumn(string name) { Name = name; }

        public string HeaderText
        {
            get { return headerText ?? Name; }
            set { headerText = value; Changed(); }
        }

        public string DataPropertyName { get; set; } = "";

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public int MinimumWidth { get; set; }
        public bool EnableHeaderMarkup { get; set; }
        public string ToolTip { get; set; } = "";
        public int FillWeight { get; set; } = 100;
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ColumnResizeMode ResizeMode { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public Type EditorType { get; set; }
        public object[] EditorParams { get; set; }
        public Type RenderType { get; set; }
        public Tbool EnableFiltering { get; set; }
        public bool FilterAutoScan { get; set; }
        public string FilterExpr { get; set; }
        public int FilterPopupMaxItems { get; set; }
        public GroupBoxEffects GroupBoxEffects { get; set; }
        public CellHighlightMode CellHighlightMode { get; set; }
        public Alignment InfoImageAlignment { get; set; }
        public bool MarkRowDirtyOnCellValueChange { get; set; } = true;
        public object DefaultNewRowCellValue { get; set; }
        public SortDirection SortDirection { get; set; }
        public Type DataType { get; set; }

        private IGridCellEditControl editControl;

        /// <summary>The column's editor, made from EditorType (with EditorParams as constructor arguments when they fit).</summary>
        public IGridCellEditControl EditControl
        {
            get
            {
                if (editControl == null && EditorType != null && typeof(IGridCellEditControl).IsAssignableFrom(EditorType))
                {
                    try { editControl = (IGridCellEditControl)Activator.CreateInstance(EditorType, EditorParams ?? new object[0]); }
                    catch (Exception)
                    {
                        try { editControl = (IGridCellEditControl)Activator.CreateInstance(EditorType, true); }
                        catch (Exception) { }
                    }
                }
                return editControl;
            }
        }
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        public CellVisualStyles HeaderStyles { get; } = new CellVisualStyles();

        public int ColumnIndex
        {
            get { return GridPanel == null ? -1 : GridPanel.Columns.IndexOf(this); }
        }

        public override string ToString()
        {
            return HeaderText;
        }
    }

    /// <summary>A cell: its value, shown in the grid; edits in the grid come back here.</summary>
    public class GridCell : GridElement
    {
        private object value;

        public GridCell() { }
        public GridCell(object value) { this.value = value; }

        public GridRow GridRow { get; internal set; }
        public override GridPanel GridPanel { get { return GridRow == null ? null : GridRow.GridPanel; } internal set { } }
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public string InfoText { get; set; } = "";

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                var col = GridColumn;
                if (GridRow != null && col != null && GridRow.DataItem != null) GridPanel.WriteValue(GridRow.DataItem, col.DataPropertyName, value);
                var g = SuperGrid;
                if (g != null) g.ShowValue(this);
            }
        }

        /// <summary>Takes a value the bound item now holds and shows it (nothing is written back).</summary>
        internal void Show(object v)
        {
            value = v;
            var g = SuperGrid;
            if (g != null) g.ShowValue(this);
        }

        internal void SetFromView(object v)
        {
            value = v;
            var col = GridColumn;
            if (GridRow != null && col != null && GridRow.DataItem != null) GridPanel.WriteValue(GridRow.DataItem, col.DataPropertyName, v);
        }

        public object FormattedValue
        {
            get { return value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        public int ColumnIndex
        {
            get { return GridRow == null ? -1 : GridRow.Cells.IndexOf(this); }
        }

        public int RowIndex
        {
            get { return GridRow == null ? -1 : GridRow.Index; }
        }

        public GridColumn GridColumn
        {
            get
            {
                var p = GridPanel;
                int i = ColumnIndex;
                return p == null || i < 0 || i >= p.Columns.Count ? null : p.Columns[i];
            }
        }

        public override bool Visible
        {
            get { var c = GridColumn; return base.Visible && (c == null || c.Visible); }
            set { base.Visible = value; }
        }

        public bool IsSelected
        {
            get { var g = SuperGrid; return g != null && g.IsCellSelected(this); }
            set { var g = SuperGrid; if (g != null) g.SelectCell(this, value); }
        }

        /// <summary>Starts editing the cell in the grid; gives the edit control, or null when editing did not start.</summary>
        public IGridCellEditControl BeginEdit(bool selectAll)
        {
            var g = SuperGrid;
            return g != null && g.BeginEditCell(this, selectAll) ? new GridTextBoxXEditControl() : null;
        }

        public override string ToString()
        {
            return Convert.ToString(FormattedValue);
        }
    }

    /// <summary>The colours of the filter expression editor.</summary>
    public class FilterColorTable
    {
        public Color SysFunction { get; set; }
        public Color Function { get; set; }
        public Color Operator { get; set; }
        public Color Group { get; set; }
        public Color Text { get; set; }
        public Color Date { get; set; }
    }

    /// <summary>Kinds of in-cell editors; the column's EditorType picks how the hosted grid shows and edits its cells.</summary>
    public interface IGridCellEditControl
    {
    }

    public class GridTextBoxXEditControl : Controls.TextBoxX, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Text = cell == null ? "" : Convert.ToString(cell.FormattedValue); }
    }

    public class GridDoubleInputEditControl : TextBox, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Text = cell == null ? "" : Convert.ToString(cell.FormattedValue); }
    }

    public class GridIntegerInputEditControl : TextBox, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Text = cell == null ? "" : Convert.ToString(cell.FormattedValue); }
    }

    public class GridDateTimeInputEditControl : Editors.DateTimeAdv.DateTimeInput, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; ValueObject = cell == null ? null : cell.Value; }
    }

    public class GridDateTimePickerEditControl : DateTimePicker, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; if (cell != null && cell.Value is DateTime) Value = (DateTime)cell.Value; }
    }

    public class GridCheckBoxXEditControl : Controls.CheckBoxX, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; if (cell != null) CheckValue = cell.Value; }
    }

    public class GridComboBoxExEditControl : Controls.ComboBoxEx, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Text = cell == null ? "" : Convert.ToString(cell.FormattedValue); }
    }

    /// <summary>A button in a cell; clicking the cell's button raises this control's Click with EditorCell set to the cell.</summary>
    public class GridButtonXEditControl : ButtonX, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Text = cell == null ? "" : Convert.ToString(cell.FormattedValue); }
        internal void RaiseClick() { OnClick(EventArgs.Empty); }
    }

    public class GridImageEditControl : PictureBox, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }
        public ImageList ImageList { get; set; }
        public ImageSizeMode ImageSizeMode { get; set; }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { EditorCell = cell; Image = ImageOf(cell == null ? null : cell.Value); }

        /// <summary>The image a cell value stands for: an image, or an index or key into ImageList.</summary>
        internal Image ImageOf(object value)
        {
            if (value is Image) return (Image)value;
            if (ImageList == null || value == null || value == DBNull.Value) return null;
            int i;
            if (value is int) i = (int)value;
            else if (!int.TryParse(Convert.ToString(value), out i)) return ImageList.Images.ContainsKey(Convert.ToString(value)) ? ImageList.Images[Convert.ToString(value)] : null;
            return i >= 0 && i < ImageList.Images.Count ? ImageList.Images[i] : null;
        }
    }

    public class GridProgressBarXEditControl : Controls.ProgressBarX, IGridCellEditControl
    {
        public GridCell EditorCell { get; private set; }

        public virtual void InitializeContext(GridCell cell, CellVisualStyle style)
        {
            EditorCell = cell;
            int v;
            if (cell != null && int.TryParse(Convert.ToString(cell.Value), out v)) Value = Math.Max(Minimum, Math.Min(Maximum, v));
        }
    }

    public class GridEventArgs : EventArgs
    {
        public GridEventArgs(GridPanel gridPanel) { GridPanel = gridPanel; }
        public GridPanel GridPanel { get; }
    }

    public class GridCancelEventArgs : GridEventArgs
    {
        public GridCancelEventArgs(GridPanel gridPanel) : base(gridPanel) { }
        public bool Cancel { get; set; }
    }

    public class GridCellClickEventArgs : GridCancelEventArgs
    {
        public GridCellClickEventArgs(GridPanel gridPanel, GridCell gridCell, MouseEventArgs e) : base(gridPanel)
        {
            GridCell = gridCell;
            MouseEventArgs = e;
        }

        public GridCell GridCell { get; }
        public MouseEventArgs MouseEventArgs { get; }
    }

    public class GridCellDoubleClickEventArgs : GridCellClickEventArgs
    {
        public GridCellDoubleClickEventArgs(GridPanel gridPanel, GridCell gridCell, MouseEventArgs e) : base(gridPanel, gridCell, e) { }
    }

    public class GridCellValueChangedEventArgs : GridEventArgs
    {
        public GridCellValueChangedEventArgs(GridPanel gridPanel, GridCell gridCell, object oldValue, object newValue) : base(gridPanel)
        {
            GridCell = gridCell;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public GridCell GridCell { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class GridEditEventArgs : GridCancelEventArgs
    {
        public GridEditEventArgs(GridPanel gridPanel, GridCell gridCell, IGridCellEditControl editControl) : base(gridPanel)
        {
            GridCell = gridCell;
            EditControl = editControl;
        }

        public GridCell GridCell { get; }
        public IGridCellEditControl EditControl { get; }
    }

    public class GridGroupChangedEventArgs : GridEventArgs
    {
        public GridGroupChangedEventArgs(GridPanel gridPanel, GroupChangedAction action, GridColumn column) : base(gridPanel)
        {
            Action = action;
            GridColumn = column;
        }

        public GroupChangedAction Action { get; }
        public GridColumn GridColumn { get; }

        /// <summary>The grouping column's name, or empty when grouping was removed.</summary>
        public string Group { get { return GridColumn == null ? "" : GridColumn.Name; } }
    }

    public class GridGetGroupDetailRowsEventArgs : GridEventArgs
    {
        public GridGetGroupDetailRowsEventArgs(GridPanel gridPanel, GridGroup gridGroup) : base(gridPanel) { GridGroup = gridGroup; }
        public GridGroup GridGroup { get; }
        public List<GridRow> DetailRows { get; set; }
    }

    public class GridCompareElementsEventArgs : GridCancelEventArgs
    {
        public GridCompareElementsEventArgs(GridPanel gridPanel, GridElement a, GridElement b) : base(gridPanel)
        {
            ElementA = a;
            ElementB = b;
        }

        public GridElement ElementA { get; }
        public GridElement ElementB { get; }
        public int Result { get; set; }
    }

    public class GridDataFilteringCompleteEventArgs : GridEventArgs
    {
        public GridDataFilteringCompleteEventArgs(GridPanel gridPanel) : base(gridPanel) { }
    }

    public class GridDataBindingCompleteEventArgs : GridEventArgs
    {
        public GridDataBindingCompleteEventArgs(GridPanel gridPanel) : base(gridPanel) { }
    }

    public class GridPlayingSoundEventArgs : GridCancelEventArgs
    {
        public GridPlayingSoundEventArgs(GridPanel gridPanel) : base(gridPanel) { }
    }

    public class GridRowEventArgs : GridEventArgs
    {
        public GridRowEventArgs(GridPanel gridPanel, GridRow row) : base(gridPanel) { GridRow = row; }
        public GridRow GridRow { get; }
    }

    /// <summary>The grid control: shows its PrimaryGrid through a hosted DataGridView.</summary>
    public class SuperGridControl : Control
    {
        private readonly DataGridView view;
        private bool filling;
        private bool refillPending;

        public SuperGridControl()
        {
            view = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
            };
            Controls.Add(view);
            PrimaryGrid = new GridPanel { Owner = this };
            FilterExprColors = new FilterColorTable();

            view.CellClick += (s, e) => { var c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) CellClick?.Invoke(this, new GridCellClickEventArgs(PrimaryGrid, c, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))); };
            view.CellMouseDoubleClick += (s, e) => { var c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) CellDoubleClick?.Invoke(this, new GridCellDoubleClickEventArgs(PrimaryGrid, c, e)); };
            view.CellValueChanged += OnViewCellValueChanged;
            view.CurrentCellDirtyStateChanged += (s, e) => { if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell) view.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            view.CellBeginEdit += (s, e) =>
            {
                var c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c == null) return;
                var args = new GridEditEventArgs(PrimaryGrid, c, null);
                BeginEdit?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            view.CellEndEdit += (s, e) => { var c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) EndEdit?.Invoke(this, new GridEditEventArgs(PrimaryGrid, c, null)); };
            view.SelectionChanged += (s, e) => { if (!filling) SelectionChanged?.Invoke(this, new GridEventArgs(PrimaryGrid)); };
            view.CurrentCellChanged += (s, e) => { if (!filling) { var r = CurrentRow(); if (r != null) RowActivated?.Invoke(this, new GridRowEventArgs(PrimaryGrid, r)); } };
            view.DataError += (s, e) => e.ThrowException = false;
            view.CellContentClick += (s, e) =>
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                var gc = view.Columns[e.ColumnIndex].Tag as GridColumn;
                var button = gc == null ? null : gc.EditControl as GridButtonXEditControl;
                var cell = CellAt(e.RowIndex, e.ColumnIndex);
                if (button == null || cell == null) return;
                button.InitializeContext(cell, cell.CellStyles.Default);
                button.RaiseClick();
            };
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.MouseClick += (s, e) => OnMouseClick(e);
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            view.MouseMove += (s, e) => OnMouseMove(e);
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
        }

        public GridPanel PrimaryGrid { get; }
        public FilterColorTable FilterExprColors { get; }
        public string LicenseKey { get; set; } = "";
        public GridCell ActiveCell { get { return PrimaryGrid.ActiveCell; } }
        public GridRow ActiveRow { get { return PrimaryGrid.ActiveRow; } }

        public event EventHandler<GridCellClickEventArgs> CellClick;
        public event EventHandler<GridCellDoubleClickEventArgs> CellDoubleClick;
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<GridEditEventArgs> BeginEdit;
        public event EventHandler<GridEditEventArgs> EndEdit;
        public event EventHandler<GridEventArgs> SelectionChanged;
        public event EventHandler<GridRowEventArgs> RowActivated;
        public event EventHandler<GridGroupChangedEventArgs> GroupChanged;
        public event EventHandler<GridPlayingSoundEventArgs> PlayingSound;
        public event EventHandler<GridCompareElementsEventArgs> CompareElements;
        public event EventHandler<GridGetGroupDetailRowsEventArgs> GetGroupDetailRows;
        public event EventHandler<GridDataFilteringCompleteEventArgs> DataFilteringComplete;
        public event EventHandler<GridDataBindingCompleteEventArgs> DataBindingComplete;

        /// <summary>Lets CompareElements handlers order two cells: a handler that sets Cancel gives the Result to use.</summary>
        internal bool CompareByHandler(GridPanel panel, GridCell a, GridCell b, out int result)
        {
            result = 0;
            if (CompareElements == null) return false;
            var e = new GridCompareElementsEventArgs(panel, a, b);
            CompareElements(this, e);
            result = e.Result;
            return e.Cancel;
        }

        internal void RaiseGroupChanged(GridPanel panel, GroupChangedAction action, GridColumn column)
        {
            GroupChanged?.Invoke(this, new GridGroupChangedEventArgs(panel, action, column));
        }

        internal void RaiseDataBindingComplete(GridPanel panel)
        {
            DataBindingComplete?.Invoke(this, new GridDataBindingCompleteEventArgs(panel));
            DataFilteringComplete?.Invoke(this, new GridDataFilteringCompleteEventArgs(panel));
        }

        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            return PrimaryGrid.GetCell(rowIndex, columnIndex);
        }

        /// <summary>The cell, row or column under a point of the control, or null.</summary>
        public GridElement GetElementAt(Point pt)
        {
            var hit = view.HitTest(pt.X, pt.Y);
            if (hit.Type == DataGridViewHitTestType.Cell) return CellAt(hit.RowIndex, hit.ColumnIndex);
            if (hit.Type == DataGridViewHitTestType.RowHeader) return RowAt(hit.RowIndex);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0) return view.Columns[hit.ColumnIndex].Tag as GridColumn;
            return null;
        }

        public GridElement GetElementAt(int x, int y)
        {
            return GetElementAt(new Point(x, y));
        }

        public GridElement HitTest(Point pt)
        {
            return GetElementAt(pt);
        }

        public SelectedElementCollection GetSelectedElements()
        {
            var list = new SelectedElementCollection();
            if (view.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                foreach (DataGridViewRow r in view.SelectedRows) { var g = r.Tag as GridRow; if (g != null) list.Add(g); }
            else
                foreach (DataGridViewCell c in view.SelectedCells) { var g = CellAt(c.RowIndex, c.ColumnIndex); if (g != null) list.Add(g); }
            return list;
        }

        public SelectedElementCollection GetSelectedRows()
        {
            return PrimaryGrid.GetSelectedRows();
        }

        /// <summary>The primary panel's rows and groups.</summary>
        public List<GridElement> GetRows()
        {
            return new List<GridElement>(PrimaryGrid.Rows);
        }

        // ----- model to view -----

        internal void Refill()
        {
            if (refillPending || !IsHandleCreated) return;
            refillPending = true;
            BeginInvoke((MethodInvoker)(() => { refillPending = false; Fill(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Fill();
        }

        private static DataGridViewColumn MakeColumn(GridColumn c, GridPanel panel)
        {
            DataGridViewColumn col;
            var t = c.EditorType ?? c.RenderType;
            var editor = c.EditControl;
            if (t != null && typeof(GridCheckBoxXEditControl).IsAssignableFrom(t)) col = new DataGridViewCheckBoxColumn();
            else if (t != null && typeof(GridImageEditControl).IsAssignableFrom(t)) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
            else if (t != null && typeof(GridButtonXEditControl).IsAssignableFrom(t)) col = new DataGridViewButtonColumn();
            else if (t != null && typeof(GridComboBoxExEditControl).IsAssignableFrom(t))
            {
                var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                var box = editor as GridComboBoxExEditControl;
                if (box != null) foreach (var i in box.Items) combo.Items.Add(i);
                if (c.EditorParams != null && c.EditorParams.Length > 0 && c.EditorParams[0] is IEnumerable && !(c.EditorParams[0] is string))
                    foreach (var i in (IEnumerable)c.EditorParams[0]) if (!combo.Items.Contains(i)) combo.Items.Add(i);
                col = combo;
            }
            else col = new DataGridViewTextBoxColumn();
            if (t != null && (typeof(GridDateTimeInputEditControl).IsAssignableFrom(t) || typeof(GridDateTimePickerEditControl).IsAssignableFrom(t))) col.DefaultCellStyle.Format = "d";
            col.Tag = c;
            col.Name = c.Name;
            col.HeaderText = c.HeaderText;
            col.Visible = c.Visible;
            col.ReadOnly = panel.ReadOnly || c.ReadOnly || !c.AllowEdit;
            col.MinimumWidth = Math.Max(2, c.MinimumWidth);
            col.Width = Math.Max(col.MinimumWidth, c.Width);
            col.FillWeight = Math.Max(1, c.FillWeight);
            col.Resizable = c.ResizeMode == ColumnResizeMode.None ? DataGridViewTriState.False : DataGridViewTriState.True;
            var mode = c.AutoSizeMode != ColumnAutoSizeMode.NotSet ? c.AutoSizeMode : panel.ColumnAutoSizeMode;
            col.AutoSizeMode = mode == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnMode.Fill
                : mode == ColumnAutoSizeMode.AllCells ? DataGridViewAutoSizeColumnMode.AllCells
                : mode == ColumnAutoSizeMode.DisplayedCells ? DataGridViewAutoSizeColumnMode.DisplayedCells
                : mode == ColumnAutoSizeMode.ColumnHeader ? DataGridViewAutoSizeColumnMode.ColumnHeader
                : mode == ColumnAutoSizeMode.AllCellsExceptHeader ? DataGridViewAutoSizeColumnMode.AllCellsExceptHeader
                : mode == ColumnAutoSizeMode.DisplayedCellsExceptHeader ? DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader
                : DataGridViewAutoSizeColumnMode.None;
            var style = c.CellStyles.Default;
            ApplyStyle(col.DefaultCellStyle, style);
            if (!string.IsNullOrEmpty(c.ToolTip)) col.ToolTipText = c.ToolTip;
            return col;
        }

        private static void ApplyStyle(DataGridViewCellStyle target, CellVisualStyle style)
        {
            if (style.Background != null && !style.Background.Color1.IsEmpty) target.BackColor = style.Background.Color1;
            if (!style.TextColor.IsEmpty) target.ForeColor = style.TextColor;
            if (style.Font != null) target.Font = style.Font;
            if (style.Alignment != Alignment.NotSet) target.Alignment = (DataGridViewContentAlignment)(int)Math.Pow(2, ((int)style.Alignment - 1) / 3 * 4 + ((int)style.Alignment - 1) % 3);
        }

        private void Fill()
        {
            var panel = PrimaryGrid;
            filling = true;
            try
            {
                GridRow current = CurrentRow();
                view.SuspendLayout();
                view.Rows.Clear();
                view.Columns.Clear();
                view.ReadOnly = panel.ReadOnly;
                view.MultiSelect = panel.MultiSelect;
                view.RowHeadersVisible = panel.ShowRowHeaders;
                view.SelectionMode = panel.SelectionGranularity == SelectionGranularity.Cell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                if (panel.DefaultRowHeight > 0) view.RowTemplate.Height = panel.DefaultRowHeight;
                if (panel.ColumnHeader.RowHeight > 0) view.ColumnHeadersHeight = panel.ColumnHeader.RowHeight;
                view.ColumnHeadersVisible = panel.ColumnHeader.Visible;
                ApplyStyle(view.AlternatingRowsDefaultCellStyle, panel.UseAlternateRowStyle ? panel.DefaultVisualStyles.AlternateRowCellStyles.Default : new CellVisualStyle());
                foreach (var c in panel.Columns) view.Columns.Add(MakeColumn(c, panel));
                if (view.Columns.Count == 0) return;
                int index = 0;
                foreach (var r in panel.AllRows())
                {
                    r.Cells.EnsureCount(panel.Columns.Count);
                    var values = new object[panel.Columns.Count];
                    for (int i = 0; i < values.Length; i++) values[i] = ViewValue(view.Columns[i], r.Cells[i].Value);
                    int at = view.Rows.Add(values);
                    var vr = view.Rows[at];
                    vr.Tag = r;
                    vr.Visible = r.Visible && !r.IsDeleted;
                    vr.ReadOnly = r.ReadOnly;
                    if (panel.ShowRowGridIndex) vr.HeaderCell.Value = (index + 1).ToString();
                    for (int i = 0; i < values.Length; i++)
                    {
                        var cell = r.Cells[i];
                        if (cell.ReadOnly) vr.Cells[i].ReadOnly = true;
                        ApplyStyle(vr.Cells[i].Style, cell.CellStyles.Default);
                        if (!string.IsNullOrEmpty(cell.InfoText)) vr.Cells[i].ToolTipText = cell.InfoText;
                    }
                    index++;
                }
                view.ClearSelection();
                if (current != null) Activate(current, null);
                else if (!panel.InitialActiveRow.IsNone && view.Rows.Count > 0) Activate(view.Rows[0].Tag as GridRow, null);
            }
            finally
            {
                view.ResumeLayout();
                filling = false;
            }
        }

        private static object ViewValue(DataGridViewColumn col, object v)
        {
            if (col is DataGridViewCheckBoxColumn)
            {
                if (v == null || v == DBNull.Value) return false;
                if (v is bool) return v;
                var s = Convert.ToString(v);
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("Y", StringComparison.OrdinalIgnoreCase);
            }
            if (col is DataGridViewImageColumn)
            {
                var gc = col.Tag as GridColumn;
                var img = gc == null ? null : gc.EditControl as GridImageEditControl;
                return img != null ? img.ImageOf(v) : v as Image;
            }
            if (col is DataGridViewComboBoxColumn && v != null && !((DataGridViewComboBoxColumn)col).Items.Contains(v)) ((DataGridViewComboBoxColumn)col).Items.Add(v);
            return v;
        }

        internal void ShowValue(GridCell cell)
        {
            var vr = ViewRow(cell.GridRow);
            int ci = cell.ColumnIndex;
            if (vr == null || ci < 0 || ci >= view.Columns.Count) return;
            filling = true;
            try { vr.Cells[ci].Value = ViewValue(view.Columns[ci], cell.Value); }
            finally { filling = false; }
        }

        private void OnViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling) return;
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            var old = cell.Value;
            var nv = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            cell.SetFromView(nv);
            CellValueChanged?.Invoke(this, new GridCellValueChangedEventArgs(PrimaryGrid, cell, old, nv));
        }

        // ----- view to model -----

        private DataGridViewRow ViewRow(GridRow row)
        {
            if (row == null) return null;
            foreach (DataGridViewRow r in view.Rows) if (r.Tag == row) return r;
            return null;
        }

        private GridRow RowAt(int viewRow)
        {
            return viewRow >= 0 && viewRow < view.Rows.Count ? view.Rows[viewRow].Tag as GridRow : null;
        }

        private GridCell CellAt(int viewRow, int viewColumn)
        {
            var r = RowAt(viewRow);
            return r == null || viewColumn < 0 || viewColumn >= r.Cells.Count ? null : r.Cells[viewColumn];
        }

        internal GridRow CurrentRow()
        {
            return view.CurrentRow == null ? null : view.CurrentRow.Tag as GridRow;
        }

        internal GridCell CurrentCell()
        {
            var c = view.CurrentCell;
            return c == null ? null : CellAt(c.RowIndex, c.ColumnIndex);
        }

        internal int FirstDisplayedRow()
        {
            return Math.Max(0, view.FirstDisplayedScrollingRowIndex);
        }

        internal bool Activate(GridRow row, GridCell cell)
        {
            var vr = ViewRow(row);
            if (vr == null || !vr.Visible) return false;
            int ci = cell != null ? cell.ColumnIndex : -1;
            if (ci < 0 || ci >= view.Columns.Count || !view.Columns[ci].Visible)
            {
                ci = -1;
                foreach (DataGridViewColumn c in view.Columns) if (c.Visible) { ci = c.Index; break; }
            }
            if (ci < 0) return false;
            try
            {
                view.CurrentCell = vr.Cells[ci];
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        internal void ScrollTo(GridRow row)
        {
            var vr = ViewRow(row);
            if (vr != null && vr.Visible) view.FirstDisplayedScrollingRowIndex = vr.Index;
        }

        internal bool IsRowSelected(GridRow row)
        {
            var vr = ViewRow(row);
            return vr != null && (vr.Selected || (view.SelectionMode == DataGridViewSelectionMode.CellSelect && vr.Cells.Cast<DataGridViewCell>().Any(c => c.Selected)));
        }

        internal void SelectRow(GridRow row, bool value)
        {
            var vr = ViewRow(row);
            if (vr != null) vr.Selected = value;
        }

        internal bool IsCellSelected(GridCell cell)
        {
            var vr = ViewRow(cell.GridRow);
            int ci = cell.ColumnIndex;
            return vr != null && ci >= 0 && ci < vr.Cells.Count && vr.Cells[ci].Selected;
        }

        internal void SelectCell(GridCell cell, bool value)
        {
            var vr = ViewRow(cell.GridRow);
            int ci = cell.ColumnIndex;
            if (vr != null && ci >= 0 && ci < vr.Cells.Count) vr.Cells[ci].Selected = value;
        }

        internal bool BeginEditCell(GridCell cell, bool selectAll)
        {
            if (!Activate(cell.GridRow, cell)) return false;
            return view.BeginEdit(selectAll);
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Tbool { NotSet, True, False }
    public enum Alignment { NotSet, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum CellHighlightMode { None, Full, Partial, Content }

    /// <summary>Gradient colours of a background.</summary>
    public class BackColorBlend
    {
        public Color[] Colors { get; set; }
        public float[] Positions { get; set; }
    }

    /// <summary>A background: one colour, or a gradient from Color1 to Color2 (or a blend).</summary>
    public class Background
    {
        public Background() { }
        public Background(Color color) { Color1 = color; }
        public Background(Color color1, Color color2) { Color1 = color1; Color2 = color2; }
        public Background(Color color1, Color color2, int angle) : this(color1, color2) { GradientAngle = angle; }

        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public int GradientAngle { get; set; }

        private BackColorBlend blend;

        public BackColorBlend BackColorBlend
        {
            get { return blend; }
            set { blend = value; if (value != null && value.Colors != null && value.Colors.Length > 0 && Color1.IsEmpty) Color1 = value.Colors[0]; }
        }

        public BackColorBlend ColorBlend
        {
            get { return BackColorBlend; }
            set { BackColorBlend = value; }
        }
    }

    /// <summary>How a cell (or header, caption) looks.</summary>
    public class CellVisualStyle
    {
        public Background Background { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public Alignment Alignment { get; set; }
        public Image Image { get; set; }
        public Alignment ImageAlignment { get; set; }
    }

    /// <summary>A cell style per state.</summary>
    public class CellVisualStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
        public CellVisualStyle Selected { get; } = new CellVisualStyle();
        public CellVisualStyle MouseOver { get; } = new CellVisualStyle();
        public CellVisualStyle ReadOnly { get; } = new CellVisualStyle();
    }
}
