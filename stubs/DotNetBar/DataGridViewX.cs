// Stand-in for DevComponents DotNetBar (not served by any registry): DataGridViewX and its column types, built on DataGridView.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; } = true;
        public bool PaintEnhancedSelection { get; set; } = true;
        public bool UseCustomBackgroundColor { get; set; }
        public bool SelectAllSignVisible { get; set; } = true;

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

    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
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
    }

    public class DataGridViewMaskedTextBoxAdvColumn : DataGridViewTextBoxColumn
    {
        public string Mask { get; set; } = "";
    }
}
