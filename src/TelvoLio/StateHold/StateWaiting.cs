/*
 * Shows the checkouts returned by Services.ckOut_Waiting in a grid and reloads them on a countdown
 * whose length is stored per store under the "SelectCheckoutInterval" key. The interval is read
 * once at load, changed through the slider and written back through dbConnection, while reads go
 * through dataAccess. A timer handler counts the progress ring and text box down and reloads the
 * grid when the ring reaches zero. A switch starts or stops that timer, and a grid mouse handler
 * sets which context menu items are visible. ShowStatusAlert pushes the selected checkout to low
 * priority, shows a desktop alert with the result and reloads the grid.
 */
using TelvoLio.Models;
using PdfExport;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.StateHold {
    public partial class StateWaiting : DevComponents.DotNetBar.OfficeForm {
        /// <summary>
        /// Used only for the write in OnSliderChanged, while every read in this form goes through
        /// dataAccess.
        /// </summary>
        private DBConnect dbConnection = new DBConnect("FullConnection");
        private DataAccess dataAccess = new DataAccess();
        /// <summary>
        /// Default countdown length, used when OnFormLoad finds no stored value. It is public, so
        /// other code can read or change it.
        /// </summary>
        public int interval = ResourceBlob.ReadInt32(11608);
        private PdfTableExporter gridBinder = new PdfTableExporter();
        private System.Collections.Generic.List<TelvoLio.Models.Status_Model> statuses;
        /// <summary>
        /// Running total passed to each TelvoLio.Alert. It grows by a value read from ResourceBlob
        /// on every push attempt, whether or not the push succeeds.
        /// </summary>
        private long alertCount;
        /// <summary>
        /// While true, OnTimerTick returns at once, so the countdown pauses. Only OnGridMouseDown
        /// assigns it in this form.
        /// </summary>
        private bool isActive;
        private TelvoLio.Models.F4473 currentRecord;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevComponents.DotNetBar.Controls.DataGridViewX grid;
        private DevComponents.DotNetBar.PanelEx panel;
        private DevComponents.DotNetBar.LabelX statusLabel;
        private DevComponents.DotNetBar.LabelX intervalLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX intervalTextBox;
        private DevComponents.DotNetBar.Controls.Slider intervalSlider;
        private DevComponents.DotNetBar.LabelX sliderLabel;
        private DevComponents.DotNetBar.Controls.SwitchButton enableSwitch;
        private DevComponents.DotNetBar.Controls.CircularProgress progress;
        private DevComponents.DotNetBar.ButtonX actionButton;
        private System.Windows.Forms.TableLayoutPanel buttonLayout;
        private TelvoLio.Controls.TextBoxBase firstInputBox;
        private TelvoLio.Controls.TextBoxBase bodyBox;
        private TelvoLio.Controls.TextBoxBase footerBox;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private System.Windows.Forms.ToolStripSeparator menuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private DevComponents.DotNetBar.ButtonX closeButton;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripSeparator menuSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pathColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ownerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkColumn;
        /// <summary>
        /// The user id goes into the static SecurityC.userId before InitializeComponent, so it is
        /// shared by any code that reads it and is already set for anything the designer code
        /// triggers.
        /// </summary>
        public StateWaiting(int userID) {
            TelvoLio.Core.C.SecurityC.userId = userID;
            InitializeComponent();
        }
        private void OnFormLoad(object sender, System.EventArgs e) {
            // An empty or null result leaves interval at its ResourceBlob default. A non-numeric
            // result makes Convert.ToInt32 throw inside the load handler.
            string temp = TelvoLio.Backgrounds.Services.CheckoutInfo(dataAccess, TelvoLio.Core.C.FFLInfoC.storeID(), "SelectCheckoutInterval");
            if (!string.IsNullOrEmpty(temp)) {
                interval = Convert.ToInt32(temp);
                progress.Value = interval;
                intervalTextBox.Text = interval.ToString();
                intervalSlider.Value = interval;
            }
            // The timer starts here no matter what the switch shows, and the switch value is
            // assigned only after that.
            refreshTimer.Start();
            enableSwitch.Value = ResourceBlob.ReadInt32(8752) != 0;
        }
        private void OnRefreshClick(object sender, System.EventArgs e) {
            RefreshStatuses();
        }
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
            TelvoLio.Core.C.FFLInfoC.HelpVideo_Play(this);
        }
        private void RefreshStatuses() {
            // Each call replaces the list and the grid's data source, so any row selection from
            // before is dropped.
            statuses = TelvoLio.Backgrounds.Services.ckOut_Waiting(dataAccess, ResourceBlob.ReadInt32(8756));
            grid.DataSource = statuses;
            // The CurrentRow selection is set only when the row count is above a threshold read
            // from ResourceBlob.
            if (statuses.Count > ResourceBlob.ReadInt32(8760)) {
                grid.CurrentRow.Selected = ResourceBlob.ReadInt32(8764) != 0;
                grid.Refresh();
            }
        }
        private void OnSwitchChanged(object sender, System.EventArgs e) {
            // Turning the switch on restarts the timer and refills the ring with the full
            // interval. Turning it off stops the timer and sets the ring to a value read from
            // ResourceBlob.
            if (enableSwitch.Value) {
                refreshTimer.Start();
                progress.Value = interval;
                return;
            }
            refreshTimer.Stop();
            progress.Value = ResourceBlob.ReadInt32(8768);
        }
        private void OnTimerTick(object sender, System.EventArgs e) {
            // A tick does nothing while isActive is set or while the active tab is not
            // "frmNewCheckout", so the countdown holds its place until both checks pass.
            if (isActive) {
                return;
            }
            if (!TelvoLio.Core.C.ViewC.ActiveTabIs("frmNewCheckout")) {
                return;
            }
            try {
                // At zero the grid reloads and the ring and text box reset to interval. Otherwise
                // each is lowered by its own ResourceBlob step, and the text box is parsed back
                // from its current text.
                if (progress.Value == 0) {
                    actionButton.Visible = ResourceBlob.ReadInt32(8772) != 0;
                    RefreshStatuses();
                    progress.Value = interval;
                    intervalTextBox.Text = string.Concat(interval);
                }
                else {
                    progress.Value -= ResourceBlob.ReadInt32(8776);
                    intervalTextBox.Text = string.Concat(Convert.ToInt32(intervalTextBox.Text) - ResourceBlob.ReadInt32(8780));
                }
            }
            catch {
            }
        }
        /// <summary>
        /// If the slider moves to 45, interval, the ring's maximum and value, and the text box all
        /// become 45, and "45" is saved for the current store under "SelectCheckoutInterval".
        /// OnFormLoad then uses that value next time.
        /// </summary>
        private void OnSliderChanged(object sender, System.EventArgs e) {
            interval = intervalSlider.Value;
            progress.Maximum = interval;
            progress.Value = interval;
            intervalTextBox.Text = string.Concat(interval);
            TelvoLio.Backgrounds.Services.UpdateCheckoutInfo(dbConnection, TelvoLio.Core.C.FFLInfoC.storeID(), "SelectCheckoutInterval", interval.ToString());
        }
        /// <summary>
        /// Reloads the grid, then refills the ring only when the switch is on. The text box is
        /// reset to interval either way.
        /// </summary>
        private void OnAutoRefreshTick(object sender, System.EventArgs e) {
            RefreshStatuses();
            if (enableSwitch.Value) {
                progress.Value = interval;
            }
            intervalTextBox.Text = string.Concat(interval);
        }
        private void OnGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // The mouse button and the hit-test type are compared with codes read from
            // ResourceBlob. A matching hit selects only the row under the pointer and uses one set
            // of menu visibilities. Any other hit keeps the grid selection and uses a second set.
            if ((int)e.Button == ResourceBlob.ReadInt32(8784)) {
                DataGridView.HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
                if ((int)hitTestInfo.Type == ResourceBlob.ReadInt32(8788)) {
                    isActive = ResourceBlob.ReadInt32(8792) != 0;
                    grid.ClearSelection();
                    grid.Rows[hitTestInfo.RowIndex].Selected = ResourceBlob.ReadInt32(8796) != 0;
                    menuCopy.Visible = ResourceBlob.ReadInt32(8800) != 0;
                    menuPaste.Visible = ResourceBlob.ReadInt32(8804) != 0;
                    menuExport.Visible = ResourceBlob.ReadInt32(8808) != 0;
                    menuRefresh.Visible = ResourceBlob.ReadInt32(8812) != 0;
                    menuClear.Visible = ResourceBlob.ReadInt32(8816) != 0;
                    return;
                }
                isActive = ResourceBlob.ReadInt32(8820) != 0;
                menuCopy.Visible = ResourceBlob.ReadInt32(8824) != 0;
                menuPaste.Visible = ResourceBlob.ReadInt32(8828) != 0;
                menuExport.Visible = ResourceBlob.ReadInt32(8832) != 0;
                menuRefresh.Visible = ResourceBlob.ReadInt32(8836) != 0;
                menuClear.Visible = ResourceBlob.ReadInt32(8840) != 0;
            }
        }
        private void ShowStatusAlert(object sender, System.EventArgs e) {
            // The checkout id comes from cell 1 of the selected row at a position read from
            // ResourceBlob.
            int id = Convert.ToInt32(grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(8844)].Index].Cells[1].Value);
            // A true result shows the "pushed to low priority" alert. A false result shows the
            // alert saying the checkout was not added because it needs a last-modified date. The
            // grid reloads after either alert.
            if (TelvoLio.Backgrounds.Services.PushLowPriority(dataAccess, id, string.Empty, ResourceBlob.ReadInt32(8848), StringTable.GetString(30897))) {
                alertCount += ResourceBlob.ReadInt32(8852);
                new TelvoLio.Alert(string.Concat(StringTable.GetString(30914), id.ToString(), " pushed to low priority\r\n"), alertCount, ResourceBlob.ReadInt32(8856), ResourceBlob.ReadInt32(8860), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(8864), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(8868)).Show();
            }
            else {
                alertCount += ResourceBlob.ReadInt32(8872);
                new TelvoLio.Alert(string.Concat(StringTable.GetString(30970), id.ToString(), " was not added (Must have last modifed date)\r\n"), alertCount, ResourceBlob.ReadInt32(8876), ResourceBlob.ReadInt32(8880), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(8884), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(8888)).Show();
            }
            RefreshStatuses();
        }
    }
}
