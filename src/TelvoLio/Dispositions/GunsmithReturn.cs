/*
 * Runs a WinForms control for recording returns from a gunsmith. GunsmithGrid shows the firearm
 * records, and a right-clicked row's cells are copied into the detail text boxes. Those rows also
 * decide whether the print and replace buttons are enabled and which context-menu items are
 * visible. On load, the control limits the date picker to today and sets ModeSwitch from the
 * stored Disposition setting before UpdateControlStates runs. Most thresholds, cell indexes, flags
 * and dialog options are read through ConstantResolver or DefaultValues rather than written as
 * literals, so behaviour depends on those stored values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class GunsmithReturn : UserControl
    {
        /// <summary>
        /// Holds the firearm rows; UpdateButtonStates reads its row count and the DateReturned
        /// column of one of its rows.
        /// </summary>
        private DataTable firearmTable;
        private DataTable firearmTable2;
        private DataTable detailTable;

        private long alertCount;

        //Fields
        private int selectedRowIndex;
        private bool isDirty;
        private string lastChoice;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX ReplaceButton;
        private DevComponents.DotNetBar.ButtonX PrintButton;
        private DevComponents.DotNetBar.LabelX dateLabel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput;
        private DevComponents.DotNetBar.Controls.TextBoxX fifthTextBox;
        private DevComponents.DotNetBar.LabelX nameLabel;
        private DevComponents.DotNetBar.LabelX StatusLabel;
        private DevComponents.DotNetBar.LabelX phoneLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX addressBox;
        private DevComponents.DotNetBar.Controls.TextBoxX addressTextBox;
        private DevComponents.DotNetBar.LabelX licenseLabel;
        private DevComponents.DotNetBar.LabelX notesLabel;
        private DevComponents.DotNetBar.LabelX dateHeaderLabel;
        private DevComponents.DotNetBar.Controls.DataGridViewX GunsmithGrid;
        private DevComponents.DotNetBar.Controls.TextBoxX licenseBox;
        private DevComponents.DotNetBar.Controls.TextBoxX emailTextBox;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.ContextMenuStrip rowContextMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private DevComponents.DotNetBar.Command deleteCommand;
        private DevComponents.DotNetBar.Controls.TextBoxX firstTextBox;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn returnDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn makeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn caliberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn costColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ownerColumn;
        private DevComponents.DotNetBar.Command PrimaryCommand;
        private DevComponents.DotNetBar.Command cancelCommand;
        private ComboBoxGunsmith gunsmithCombo;
        private System.Windows.Forms.TableLayoutPanel detailLayout;
        private DevComponents.DotNetBar.LabelX gunsmithLabel;
        private DevComponents.DotNetBar.LabelX typeLabel;
        private DevComponents.DotNetBar.Controls.SwitchButton ModeSwitch;
        private System.Windows.Forms.Panel switchPanel;
        private DevComponents.DotNetBar.LabelX switchLabel;
        private DevComponents.DotNetBar.ButtonX browseButton;
        private DevComponents.DotNetBar.LabelX titleLabel;

        /// <summary>
        /// Field initializers run before the constructor body, so the connection, exporter, user id
        /// and page limit are already set when InitializeComponent runs.
        /// </summary>
        private DBConnect database = new DBConnect(DefaultValues.GetString(30596));
        private CustomerReportExporter historyLogger = new CustomerReportExporter();
        private int currentUserId = InvoiceOptions.GetUserId();
        private int pageLimit = ConstantResolver.ReadInt32(41524);


        //Constructor
        public GunsmithReturn()
        {
            InitializeComponent();
        }


        //Control Methods
        private void HandleFormLoad(object sender, EventArgs e)
        {
            dateInput.Value = DateTime.Today;
            // A MaxDate of today keeps the picker from accepting any future date.
            dateInput.MaxDate = DateTime.Today;
            // The stored GunsmithReturnAll setting is converted with Convert.ToBoolean to set the
            // switch; the third argument is a bool from comparing a ConstantResolver value with
            // zero.
            ModeSwitch.Checked = Convert.ToBoolean(database.GetOneSetting("Disposition", "GunsmithReturnAll", ConstantResolver.ReadInt32(38996) != 0));
            // Called last, after the date and switch already hold their loaded values.
            UpdateControlStates();
        }
        private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            InstanceHolder0894.ShowHelp(SingletonHolder068.GetHelpTopic(this));
        }
        private void UpdateButtonStates(object sender, MouseEventArgs e)
        {
            // Any exception in this block is swallowed by the empty catch, so a null firearmTable
            // before data is loaded leaves both buttons as they were.
            try
            {
                // Print is enabled only when the row count is greater than the threshold read from
                // ConstantResolver.
                PrintButton.Enabled = (firearmTable.Rows.Count > ConstantResolver.ReadInt32(39004));
                // The && short-circuits, so the row is indexed only after the count check passes;
                // a DBNull DateReturned gives an empty string through ToString and counts as empty
                // here.
                if (firearmTable.Rows.Count > ConstantResolver.ReadInt32(39008) && string.IsNullOrEmpty(firearmTable.Rows[ConstantResolver.ReadInt32(39012)]["DateReturned"].ToString()))
                {
                    // The two branches differ only in Replace's state, each taken from its own
                    // ConstantResolver value compared with zero.
                    ReplaceButton.Enabled = ConstantResolver.ReadInt32(39020) != 0;
                }
                else
                {
                    ReplaceButton.Enabled = ConstantResolver.ReadInt32(39016) != 0;
                }
            }
            catch { }

        }
        private void SelectRowOnRightClick(object sender, MouseEventArgs e)
        {
            // The pressed button is compared as an int with a ConstantResolver value; any other
            // click does nothing.
            if ((int)e.Button == ConstantResolver.ReadInt32(39024))
            {
                DataGridView.HitTestInfo hit = GunsmithGrid.HitTest(e.X, e.Y);

                // Only a hit whose type matches the stored value selects a row; clicks elsewhere
                // in the grid are ignored.
                if ((int)hit.Type == ConstantResolver.ReadInt32(39028))
                {
                    // Clearing first leaves the clicked row as the only selected one.
                    GunsmithGrid.ClearSelection();
                    GunsmithGrid.Rows[hit.RowIndex].Selected = ConstantResolver.ReadInt32(39032) != 0;

                    // Remembers the clicked row so the cell reads below all use that same row.
                    selectedRowIndex = hit.RowIndex;

                    try
                    {
                        // Six cells, at indexes read from ConstantResolver, fill the detail boxes
                        // in order; a null cell Value makes ToString throw, and the catch then
                        // leaves the remaining boxes and both buttons unchanged.
                        firstTextBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39036)].Value.ToString();
                        addressBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39040)].Value.ToString();
                        addressTextBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39044)].Value.ToString();
                        licenseBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39048)].Value.ToString();
                        emailTextBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39052)].Value.ToString();
                        fifthTextBox.Text = GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39056)].Value.ToString();

                        PrintButton.Enabled = ConstantResolver.ReadInt32(39060) != 0;
                        ReplaceButton.Enabled = ConstantResolver.ReadInt32(39064) != 0;
                    }
                    catch { }

                    // Convert.ToString turns a null Value into an empty string, so a blank cell
                    // falls through to the second visibility pair instead of throwing.
                    if (!string.IsNullOrEmpty(Convert.ToString(GunsmithGrid.Rows[selectedRowIndex].Cells[ConstantResolver.ReadInt32(39068)].Value)))
                    {
                        deleteMenuItem.Visible = ConstantResolver.ReadInt32(39072) != 0; editMenuItem.Visible = ConstantResolver.ReadInt32(39076) != 0;
                        // The return keeps the second visibility pair from overwriting the first.
                        return;
                    }

                    deleteMenuItem.Visible = ConstantResolver.ReadInt32(39080) != 0; editMenuItem.Visible = ConstantResolver.ReadInt32(39084) != 0;
                }
            }
        }
        private void ConfirmClose(object sender, EventArgs e)
        {
            // The buttons, icon, default button and expected result are all ints cast to the
            // MessageBox enums; ClearFields runs only when the returned DialogResult equals the
            // expected value.
            if ((int)MessageBox.Show(DefaultValues.GetString(62728), DefaultValues.GetString(34210), (MessageBoxButtons)ConstantResolver.ReadInt32(39088), (MessageBoxIcon)ConstantResolver.ReadInt32(39092), (MessageBoxDefaultButton)ConstantResolver.ReadInt32(39096)) == ConstantResolver.ReadInt32(39100))
            {
                ClearFields();
            }
        }
    }
}
