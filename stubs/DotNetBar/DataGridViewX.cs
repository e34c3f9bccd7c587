// Stand-in for DevComponents DotNetBar (not served by any registry): DataGridViewX and its column types, built on DataGridView.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; } = true;
        public bool PaintEnhancedSelection { get; set; } = true;
        public bool UseCustomBackgroundColor { get; set; }
        public bool UseCustomBackColor { get; set; }

        /// <summary>Index of the column with the given name (or data property name, or header text), or null when there is none.</summary>
        public int? FindCellValue(string columnName)
        {
            int i = FindColumnIndex(columnName);
            return i < 0 ? (int?)null : i;
        }

        /// <summary>Index of the column with the given name (or data property name, or header text), or -1.</summary>
        public int FindColumnIndex(string columnName)
        {
            foreach (DataGridViewColumn c in Columns)
                if (string.Equals(c.Name, columnName, StringComparison.OrdinalIgnoreCase)) return c.Index;
            foreach (DataGridViewColumn c in Columns)
                if (string.Equals(c.DataPropertyName, columnName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(c.HeaderText, columnName, StringComparison.OrdinalIgnoreCase)) return c.Index;
            return -1;
        }

        /// <summary>Shows the table's rows.</summary>
        public void SetDataGridSource(DataTable table)
        {
            DataSource = table;
        }
    }

    /// <summary>A check box column whose cells stand for CheckValueChecked / CheckValueUnchecked.</summary>
    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        private CheckState checkState;

        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }

        public object CheckValueChecked
        {
            get { return TrueValue; }
            set { TrueValue = value; }
        }

        public object CheckValueUnchecked
        {
            get { return FalseValue; }
            set { FalseValue = value; }
        }

        public object CheckValue
        {
            get { return IndeterminateValue; }
            set { IndeterminateValue = value; }
        }

        /// <summary>The state new cells start in.</summary>
        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                ThreeState = ThreeState || value == CheckState.Indeterminate;
                DefaultCellStyle.NullValue = value == CheckState.Indeterminate ? (object)CheckState.Indeterminate : value == CheckState.Checked;
            }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public override object Clone()
        {
            var c = (DataGridViewCheckBoxXColumn)base.Clone();
            c.CheckBoxImageChecked = CheckBoxImageChecked;
            c.CheckBoxImageUnChecked = CheckBoxImageUnChecked;
            c.checkState = checkState;
            return c;
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
    }

    /// <summary>A combo box column; the auto-complete and drop-down settings go to the editing control when a cell is edited.</summary>
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; } = AutoCompleteSource.None;
        public int DropDownHeight { get; set; } = 106;
        public ImeMode ImeMode { get; set; }
        public bool IntegralHeight { get; set; } = true;
        public RightToLeft RightToLeft { get; set; }
        public DevComponents.DotNetBar.eWatermarkBehavior WatermarkBehavior { get; set; }
        public string WatermarkText { get; set; } = "";

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
            {
                DataGridView.EditingControlShowing -= OnEditingControlShowing;
                DataGridView.EditingControlShowing += OnEditingControlShowing;
            }
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (grid.CurrentCell == null || grid.CurrentCell.OwningColumn != this) return;
            var box = e.Control as ComboBox;
            if (box == null) return;
            box.DropDownHeight = DropDownHeight;
            box.IntegralHeight = IntegralHeight;
            box.ImeMode = ImeMode;
            box.RightToLeft = RightToLeft;
            if (AutoCompleteMode != AutoCompleteMode.None && box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                box.AutoCompleteMode = AutoCompleteMode;
                box.AutoCompleteSource = AutoCompleteSource;
            }
        }

        public override object Clone()
        {
            var c = (DataGridViewComboBoxExColumn)base.Clone();
            c.AutoCompleteMode = AutoCompleteMode;
            c.AutoCompleteSource = AutoCompleteSource;
            c.DropDownHeight = DropDownHeight;
            c.ImeMode = ImeMode;
            c.IntegralHeight = IntegralHeight;
            c.RightToLeft = RightToLeft;
            c.WatermarkBehavior = WatermarkBehavior;
            c.WatermarkText = WatermarkText;
            return c;
        }
    }

    public class DataGridViewComboBoxExEditingControl : DataGridViewComboBoxEditingControl
    {
        /// <summary>Lets the user type a value that is not in the list.</summary>
        public bool AllowAdd
        {
            get { return DropDownStyle == ComboBoxStyle.DropDown; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    /// <summary>A column of dates.</summary>
    public class DataGridViewDateTimeInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewDateTimeInputColumn()
        {
            DefaultCellStyle.Format = "d";
            ValueType = typeof(DateTime);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public DevComponents.Editors.DateTimeAdv.MonthCalendarSettings MonthCalendar { get; } = new DevComponents.Editors.DateTimeAdv.MonthCalendarSettings();
        public DevComponents.Editors.InputButtonSettings ButtonClear { get; } = new DevComponents.Editors.InputButtonSettings();
        public DevComponents.Editors.InputButtonSettings ButtonCustom { get; } = new DevComponents.Editors.InputButtonSettings();
        public DevComponents.Editors.InputButtonSettings ButtonCustom2 { get; } = new DevComponents.Editors.InputButtonSettings();
        public DevComponents.Editors.InputButtonSettings ButtonDropDown { get; } = new DevComponents.Editors.InputButtonSettings { Visible = true };
        public DevComponents.Editors.InputButtonSettings ButtonFreeText { get; } = new DevComponents.Editors.InputButtonSettings();

        public DevComponents.Editors.eHorizontalAlignment InputHorizontalAlignment
        {
            get
            {
                var a = DefaultCellStyle.Alignment;
                return a == DataGridViewContentAlignment.MiddleCenter ? DevComponents.Editors.eHorizontalAlignment.Center
                    : a == DataGridViewContentAlignment.MiddleRight ? DevComponents.Editors.eHorizontalAlignment.Right : DevComponents.Editors.eHorizontalAlignment.Left;
            }
            set
            {
                DefaultCellStyle.Alignment = value == DevComponents.Editors.eHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : value == DevComponents.Editors.eHorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        public override object Clone()
        {
            var c = (DataGridViewDateTimeInputColumn)base.Clone();
            c.InputHorizontalAlignment = InputHorizontalAlignment;
            return c;
        }
    }

    public class DataGridViewMaskedTextBoxAdvColumn : DataGridViewTextBoxColumn
    {
        public string Mask { get; set; } = "";
    }
}
