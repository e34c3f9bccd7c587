/*
 * Shows identification records in a grid and lets the user load one into the edit fields below it.
 * On load, the form sets panel visibility from configured flags, fills the identification type
 * list through the table adapter, and clears the fields with ResetFields. A mouse press on the
 * grid finds the row under the pointer and reads its id. It then fetches that record through the
 * DBConnect field and copies its values into the text boxes and type combo. The Code/Number and
 * Description/Remark text boxes work as pairs, whose handlers move a single marker string from one
 * box of the pair to the other.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using TelvoLio.UI.IDDataSourceTableAdapters;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditIDForm : DevComponents.DotNetBar.OfficeForm
    {
        #region "Private Variables"

        private bool RowClickFlag;
        /// <summary>
        /// Id read from the grid row last pressed and passed to GetIDFullDataById; ResetFields puts
        /// it back to a configured default.
        /// </summary>
        private int SelectedTypeId;

        private long UnusedTicks;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ExpandablePanel TopPanel;
        private DevComponents.DotNetBar.ExpandableSplitter MainSplitter;
        private DevComponents.DotNetBar.ExpandablePanel BottomPanel;
        private DevComponents.DotNetBar.Controls.DataGridViewX IdGrid;
        private TelvoLio.UI.IDDataSource IdDataSource;
        private System.Windows.Forms.BindingSource IdBindingSource;
        private identificationtypeTableAdapter IdentificationTypeAdapter;
        private DevComponents.DotNetBar.LabelX TypeLabel;
        private DevComponents.DotNetBar.LabelX NumberLabel;
        private TextBoxBase NumberTextBox;
        private TextBoxBase CodeTextBox;
        private TextBoxBase IssuerTextBox;
        private TextBoxBase ExpiryTextBox;
        private DevComponents.DotNetBar.LabelX ExpiryLabel;
        private DevComponents.DotNetBar.LabelX IssuerLabel;
        private DevComponents.DotNetBar.LabelX CodeLabel;
        private DevComponents.DotNetBar.ButtonX SaveButton;
        private DevComponents.DotNetBar.ButtonX DeleteButton;
        private DevComponents.DotNetBar.ButtonX CancelButton;
        private System.Windows.Forms.ContextMenuStrip GridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteMenuItem;
        private DevComponents.DotNetBar.SuperTooltip HelpTooltip;
        private TextBoxBase RemarkTextBox;
        private TextBoxBase DescriptionTextBox;
        private DevComponents.DotNetBar.LabelX TypeComboLabel;
        private ComboBoxBase TypeComboBox;
        private DevComponents.DotNetBar.LabelX RemarkLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIssuer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExpiry;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        /// <summary>
        /// Replaced by the query result on each grid press; the press handler reads one row of it,
        /// chosen by configured index.
        /// </summary>
        private DataTable IdentificationTable = new DataTable();
        /// <summary>
        /// Created with the form, using a connection argument read from the string resources; the
        /// grid press handler loads records through it.
        /// </summary>
        private DBConnect Database = new DBConnect(StringResources.GetString(10613));
        #endregion

        #region "Constructors"
        public EditIDForm()
        {
            InitializeComponent();
        }
        #endregion

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Each control's visibility comes from its own configured flag, and any non-zero value
            // means visible.
            TopPanel.Visible = IntConstants.GetFlag(80112) != 0;
            BottomPanel.Visible = IntConstants.GetFlag(80116) != 0;
            MainSplitter.Visible = IntConstants.GetFlag(80120) != 0;

            // The type list is loaded before ResetFields runs, so the combo's selected index is
            // set after its data is in the dataset.
            IdentificationTypeAdapter.Fill(IdDataSource.identificationtype);

            ResetFields();
        }

        /// <summary>
        /// Sets the same three controls as OnFormLoad but from a different set of flags, so the
        /// layout can differ from the one shown at load.
        /// </summary>
        private void ApplyPanelVisibility(object sender, EventArgs e)
        {
            TopPanel.Visible = IntConstants.GetFlag(80124) != 0;
            BottomPanel.Visible = IntConstants.GetFlag(80128) != 0;
            MainSplitter.Visible = IntConstants.GetFlag(80132) != 0;
        }

        /// <summary>
        /// Clears every edit text box and returns the selected id and the combo's index to
        /// configured defaults. It runs on load and before each grid record is shown, so no value
        /// from the previous record remains.
        /// </summary>
        private void ResetFields()
        {
            SelectedTypeId = IntConstants.GetFlag(80136);
            IssuerTextBox.Text = string.Empty;
            ExpiryTextBox.Text = string.Empty;
            NumberTextBox.Text = string.Empty;
            CodeTextBox.Text = string.Empty;
            RemarkTextBox.Text = string.Empty;
            DescriptionTextBox.Text = string.Empty;
            TypeComboBox.SelectedIndex = IntConstants.GetFlag(80140);
            this.IdGrid.Refresh();
        }

        private void OnNameTextChanged(object sender, EventArgs e)
        {
            // Code and Number hold the marker string in one box at a time. When Code has it, it
            // moves to Number; otherwise Code takes it and Number is cleared. For example, with
            // the marker in Number, this handler puts it in Code and empties Number.
            if (CodeTextBox.Text == StringResources.GetString(111611))
            {
                CodeTextBox.Text = "";
                NumberTextBox.Text = StringResources.GetString(111611);
            }
            else
            {
                CodeTextBox.Text = StringResources.GetString(111611);
                NumberTextBox.Text = "";
            }
        }

        /// <summary>
        /// Same toggle as OnNameTextChanged, run on a key press instead of a text change.
        /// </summary>
        private void OnNameKeyPress(object sender, KeyPressEventArgs e)
        {
            if (CodeTextBox.Text == StringResources.GetString(111611))
            {
                CodeTextBox.Text = "";
                NumberTextBox.Text = StringResources.GetString(111611);
            }
            else
            {
                CodeTextBox.Text = StringResources.GetString(111611);
                NumberTextBox.Text = "";
            }
        }

        /// <summary>
        /// Mirror of the name toggle, driven from the Number box: if Number holds the marker it
        /// moves to Code; otherwise Number takes it and Code is cleared.
        /// </summary>
        private void OnNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            if (NumberTextBox.Text == StringResources.GetString(111611))
            {
                CodeTextBox.Text = StringResources.GetString(111611);
                NumberTextBox.Text = "";
            }
            else
            {
                CodeTextBox.Text = "";
                NumberTextBox.Text = StringResources.GetString(111611);
            }
        }

        /// <summary>
        /// Same toggle as OnNumberKeyPress, run on a text change.
        /// </summary>
        private void OnNumberTextChanged(object sender, EventArgs e)
        {
            if (NumberTextBox.Text == StringResources.GetString(111611))
            {
                CodeTextBox.Text = StringResources.GetString(111611);
                NumberTextBox.Text = "";
            }
            else
            {
                CodeTextBox.Text = "";
                NumberTextBox.Text = StringResources.GetString(111611);
            }
        }

        /// <summary>
        /// Description and Remark are a second pair, with the same one-box-at-a-time marker rule as
        /// Code and Number.
        /// </summary>
        private void OnDescriptionTextChanged(object sender, EventArgs e)
        {
            if (DescriptionTextBox.Text == StringResources.GetString(111611))
            {
                DescriptionTextBox.Text = "";
                RemarkTextBox.Text = StringResources.GetString(111611);
            }
            else
            {
                DescriptionTextBox.Text = StringResources.GetString(111611);
                RemarkTextBox.Text = "";
            }
        }

        private void OnDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            if (DescriptionTextBox.Text == StringResources.GetString(111611))
            {
                DescriptionTextBox.Text = "";
                RemarkTextBox.Text = StringResources.GetString(111611);
            }
            else
            {
                DescriptionTextBox.Text = StringResources.GetString(111611);
                RemarkTextBox.Text = "";
            }
        }

        /// <summary>
        /// Driven from the Remark box: the marker moves to Description if Remark holds it;
        /// otherwise Remark takes it and Description is cleared.
        /// </summary>
        private void OnRemarkKeyPress(object sender, KeyPressEventArgs e)
        {
            if (RemarkTextBox.Text == StringResources.GetString(111611))
            {
                DescriptionTextBox.Text = StringResources.GetString(111611);
                RemarkTextBox.Text = "";
            }
            else
            {
                DescriptionTextBox.Text = "";
                RemarkTextBox.Text = StringResources.GetString(111611);
            }
        }

        private void OnRemarkTextChanged(object sender, EventArgs e)
        {
            if (RemarkTextBox.Text == StringResources.GetString(111611))
            {
                DescriptionTextBox.Text = StringResources.GetString(111611);
                RemarkTextBox.Text = "";
            }
            else
            {
                DescriptionTextBox.Text = "";
                RemarkTextBox.Text = StringResources.GetString(111611);
            }
        }

        /// <summary>
        /// Loads the record under the mouse into the edit fields. Any exception is caught and
        /// discarded, leaving whatever fields were filled before it.
        /// </summary>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            RowClickFlag = IntConstants.GetFlag(80144) != 0;
            try
            {
                DataGridView.HitTestInfo info = IdGrid.HitTest(e.X, e.Y);
                // Default row index, used when the hit-test type does not match the configured
                // one.
                int iRow = IntConstants.GetFlag(80148);

                if ((int)info.Type == IntConstants.GetFlag(80152))
                    iRow = info.RowIndex;
                // Fields are cleared before the new record is read, so a box the branches below do
                // not set shows blank rather than the previous row's value.
                ResetFields();
                // The id comes from a configured column of the chosen row. An invalid row index
                // throws here, and the handler ends with the fields still cleared.
                SelectedTypeId = Convert.ToInt32(IdGrid.Rows[iRow].Cells[IntConstants.GetFlag(80156)].Value);

                IdentificationTable = Database.GetIDFullDataById(SelectedTypeId);
                // Every read uses a configured row index into the returned table. If the query
                // returns too few rows, the indexer throws and the later fields stay as
                // ResetFields left them.
                ExpiryTextBox.Text = Convert.ToString(IdentificationTable.Rows[IntConstants.GetFlag(80160)][StringResources.GetString(61901)]);
                IssuerTextBox.Text = Convert.ToString(IdentificationTable.Rows[IntConstants.GetFlag(80164)][StringResources.GetString(36615)]);

                // A stored value equal to a second resource string puts the marker in Code; any
                // other value puts it in Number.
                if (Convert.ToString(IdentificationTable.Rows[IntConstants.GetFlag(80168)][StringResources.GetString(151337)]) == StringResources.GetString(4756))
                {
                    CodeTextBox.Text = StringResources.GetString(111611);
                }
                else
                {
                    NumberTextBox.Text = StringResources.GetString(111611);
                }

                // Same rule for the Description/Remark pair, read from a different column.
                if (Convert.ToString(IdentificationTable.Rows[IntConstants.GetFlag(80172)][StringResources.GetString(61943)]) == StringResources.GetString(4756))
                {
                    DescriptionTextBox.Text = StringResources.GetString(111611);
                }
                else
                {
                    RemarkTextBox.Text = StringResources.GetString(111611);
                }

                // The type is set only when the column is not DBNull, so a record without a type
                // keeps the combo at the index set by ResetFields.
                if (!Convert.IsDBNull(IdentificationTable.Rows[IntConstants.GetFlag(80176)][StringResources.GetString(61970)]))
                {
                    TypeComboBox.SelectedValue = Convert.ToInt32(IdentificationTable.Rows[IntConstants.GetFlag(80180)][StringResources.GetString(61970)]);
                }

                // Focus goes to the expiry box once the record is shown.
                ExpiryTextBox.Focus();
            }
            catch
            {
            }
        }
    }
}
