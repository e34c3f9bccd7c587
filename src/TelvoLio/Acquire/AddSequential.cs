/*
 * A dialog that builds a run of sequential serial numbers from a start value, a count, a prefix
 * and a suffix, and appends each one to a DataTable handed in by the caller. When the form is
 * shown, the grid is bound to that table and a counter is seeded from its row count. Generating
 * and removing rows keep that counter equal to the table's row count. Each candidate is checked
 * against the table and against dataAccess.checkDupSerial before it is inserted. OK clears
 * Cancelled and accepts the table's changes, while Cancel sets Cancelled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.Acquire
{
    public partial class AddSequential : OfficeForm
    {
        /// <summary>
        /// The caller's table replaces the empty one made by the field initializer, so rows added
        /// here go into the caller's own table object.
        /// </summary>
        public AddSequential(DataTable serialNumberDt)
        {
            SerialNumberDT = serialNumberDt;
            InitializeComponent();
        }

        public DataTable SerialNumberDT = new DataTable();
        public bool Cancelled;
        public Point FormPoint;
        public int FormHeight;

        /// <summary>
        /// Tracks the row count and doubles as the insert index, so it must match
        /// SerialNumberDT.Rows.Count or inserts and row indexing hit the wrong row.
        /// </summary>
        private int serialCounter;
        private IContainer components;
        private LabelX labelStart;
        private LabelX labelCount;
        private LabelX labelPrefix;
        private LabelX labelSuffix;
        private TelvoLio.Controls.TextBoxBase textBoxSuffix;
        private TelvoLio.Controls.TextBoxBase fromSerialBox;
        private TelvoLio.Controls.TextBoxBase textBoxStart;
        private TelvoLio.Controls.TextBoxBase prefixBox;
        private TextBoxX countBox;
        private LabelX labelIncrement;
        private ButtonX buttonOk;
        private ButtonX addButton;
        private TelvoLio.Controls.TextBoxBase inputTextBox;
        private LabelX labelPreview;
        private DataGridViewX gridSerials;
        private DataGridViewTextBoxColumn columnSerialNumber;
        private DataGridViewTextBoxColumn columnStatus;
        private DataGridViewTextBoxColumn columnCreated;
        private DataGridViewTextBoxColumn columnNote;
        private ButtonX buttonClear;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem menuItemRemove;
        private ToolStripMenuItem menuItemPaste;
        private SuperTooltip superTooltip;
        private OpenFileDialog openFileDialog;
        private SwitchButton switchUsePrefix;
        private LabelX labelAutoNumber;
        private CircularProgress circularProgress;
        private DBConnect database = new DBConnect("Acquisitions");
        private DataAccess dataAccess = new DataAccess();

        /// <summary>
        /// Offsets the form from FormPoint, which must be set beforehand. For example, FormPoint
        /// (500, 200) gives a location of (340, 300), with a fixed width of 415 and the given
        /// height.
        /// </summary>
        private void RestoreWindowBounds(object sender, EventArgs e)
        {
            Location = new Point(FormPoint.X - 160, FormPoint.Y + 100);
            Size = new Size(415, FormHeight);
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Cancelled = true;
            Close();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            Cancelled = false;
            SerialNumberDT.EndLoadData();
            SerialNumberDT.AcceptChanges();
            Close();
        }

        private void RefreshGrid()
        {
            gridSerials.DataSource = SerialNumberDT;
            // Seeds the counter from rows already present, so new serials are appended after them.
            serialCounter = SerialNumberDT.Rows.Count;
            countBox.Text = serialCounter.ToString();
            // Restores the switch from the stored setting, which defaults to false when absent.
            switchUsePrefix.Value = Convert.ToBoolean(dataAccess.GetAppSetting("AllowBlanks", "AllowBlanks", false));
            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            if (switchUsePrefix.Value)
                prefixBox.Focus();
            else
                inputTextBox.Focus();
        }

        /// <summary>
        /// A negative RowIndex means a header click, so nothing is deleted. The dialog defaults to
        /// No.
        /// </summary>
        private void ConfirmRemoveRow(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (MessageBox.Show("Are you sure that you want to delete entry:  Serial Number: ", "Delete Serial Number Entry", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SerialNumberDT.Rows.RemoveAt(e.RowIndex);
                SerialNumberDT.AcceptChanges();
                // Decrements in step with the removal to keep the counter usable as the next
                // insert index.
                serialCounter -= 1;
                countBox.Text = serialCounter.ToString();
            }
        }

        private void SaveSettings(object sender, EventArgs e)
        {
            // Stores the bool as "True" or "False", which Convert.ToBoolean reads back in
            // RefreshGrid.
            dataAccess.SetAppSetting("AllowBlanks", switchUsePrefix.Value.ToString());
            UpdateControlStates();
        }

        /// <summary>
        /// Zero-pads but never truncates: (7, 3) gives "007", and (1234, 3) gives "1234".
        /// </summary>
        private string FormatNumber(int number, int length)
        {
            return number.ToString().PadLeft(length, '0');
        }

        private void GenerateSerials()
        {
            if (string.IsNullOrEmpty(textBoxStart.Text))
            {
                ToastNotification.ToastBackColor = Color.FromArgb(45, 45, 48);
                ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                ToastNotification.CustomGlowColor = Color.FromArgb(0, 122, 204);
                ToastNotification.ToastFont = new Font("Segoe UI", 10F);
                ToastNotification.Show(this, "Need to make sure that Serial Numbers are Sequential Starting with Lowest Serial Number!", 5000, eToastPosition.MiddleCenter);
                return;
            }

            if (string.IsNullOrEmpty(fromSerialBox.Text))
            {
                ToastNotification.ToastBackColor = Color.FromArgb(45, 45, 48);
                ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                ToastNotification.CustomGlowColor = Color.FromArgb(0, 122, 204);
                ToastNotification.ToastFont = new Font("Segoe UI", 10F);
                ToastNotification.Show(this, "Due to the processing limits of this function, please restrict the serial numbers to within 100 serial numbers.", 5000, eToastPosition.MiddleCenter);
                return;
            }

            // The start field sets both the first number and the pad width, while the
            // fromSerialBox field holds the count.
            int start = StringExtensions.ToInt(textBoxStart.Text);
            int count = StringExtensions.ToInt(fromSerialBox.Text);
            string serialNumber = string.Empty;
            string fullSerial = string.Empty;

            if (count > 0)
            {
                // Covers start through start + count - 1. For example, start "0098" with count 3
                // yields 98, 99 and 100, padded to width 4 as "0098", "0099" and "0100".
                for (int i = start; i < count + start; i++)
                {
                    // Processes pending window messages on each pass so the form keeps repainting
                    // during long runs.
                    Application.DoEvents();
                    serialNumber = FormatNumber(i, textBoxStart.Text.Trim().Length);
                    fullSerial = prefixBox.Text.Trim() + serialNumber + textBoxSuffix.Text.Trim();
                    // Single quotes are doubled so a prefix or suffix containing one still forms a
                    // valid DataTable filter string.
                    DataRow[] dr = SerialNumberDT.Select("SerialNumber = '" + fullSerial.Replace("'", "''") + "'");
                    // A serial is added only if it is neither in this table nor counted by
                    // checkDupSerial; otherwise it is skipped with a notice and the loop
                    // continues.
                    if (dataAccess.checkDupSerial(fullSerial) == 0 && dr.Length == 0)
                    {
                        // Because serialCounter equals the row count, InsertAt places the new row
                        // at the end, and the indexed assignments below fill that same row.
                        SerialNumberDT.Rows.InsertAt(SerialNumberDT.NewRow(), serialCounter);
                        SerialNumberDT.Rows[serialCounter]["SerialNumber"] = fullSerial;
                        // Prefix and Suffix are stored as typed, while SerialNumber uses their
                        // trimmed forms.
                        SerialNumberDT.Rows[serialCounter]["Prefix"] = prefixBox.Text;
                        SerialNumberDT.Rows[serialCounter]["Number"] = serialNumber;
                        SerialNumberDT.Rows[serialCounter]["Suffix"] = textBoxSuffix.Text;
                        // Accepting each row at once leaves no pending changes, so the rows stay
                        // in the table even if Cancel is pressed later.
                        SerialNumberDT.AcceptChanges();
                        serialCounter += 1;
                        countBox.Text = serialCounter.ToString();
                    }
                    else
                    {
                        ToastNotification.ToastBackColor = Color.FromArgb(45, 45, 48);
                        ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                        ToastNotification.CustomGlowColor = Color.FromArgb(0, 122, 204);
                        ToastNotification.ToastFont = new Font("Segoe UI", 10F);
                        ToastNotification.Show(this, "This Serial Number has already been entered:  Serial Number: " + fullSerial + ".", 5000, eToastPosition.BottomLeft);
                    }
                }

                // The inputs are cleared only after a run with a positive count. A zero or
                // negative count leaves them unchanged and adds nothing.
                prefixBox.Text = string.Empty;
                textBoxStart.Text = string.Empty;
                textBoxSuffix.Text = string.Empty;
                fromSerialBox.Text = string.Empty;
            }
        }
    }
}
