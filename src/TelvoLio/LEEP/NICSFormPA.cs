/*
 * Shows a grid of NICS transfer statuses, the firearms of one transfer and a status panel, and
 * lets the user process the selected transfer. On load, the status grid is filled first. Then the
 * refresh panel gets its HTML status text, the alert timer starts, and the firearms grid is bound
 * to the transfer whose ID is in cell 11 of grid row gridRowIndex. ProcessFirearmTransfer loads
 * the selected row's F4473 into currentForm, saves it, captures signatures and marks the NICS
 * status processed. It then adjusts the transfer or proceed fields, writes the form back and
 * reloads the status grid.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.WebHelp;
using PdfExport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : OfficeForm
    {
        private int DisplayIndex;
        /// <summary>
        /// Firearms of the transfer named by grid row gridRowIndex, also used as the data source of
        /// firearmsGrid.
        /// </summary>
        private List<TempFirearm_Model> TempFirearms;
        /// <summary>
        /// Increased by one before every desktop alert, so each alert receives a new value as its
        /// second argument.
        /// </summary>
        private long alertCount;
        /// <summary>
        /// Rows bound to grid; cell 11 of each row holds the transfer or form ID that the other
        /// methods read.
        /// </summary>
        private List<Status_Model> StatusList;
        /// <summary>
        /// F4473 of the selected row, loaded and changed by ProcessFirearmTransfer and then written
        /// back with UpdateF4473.
        /// </summary>
        private F4473 currentForm;

        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem navigationButton;
        private WebBrowser browser;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem emailMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Timer alertTimer;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem2;
        private SuperTooltip superTooltip;
        private TimerControl refreshPanel;
        private TableLayoutPanel layoutPanel;
        private DataGridViewX firearmsGrid;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem viewMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewX grid;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;

        DataAccess dataAccess = new DataAccess();
        PdfTableExporter pdfExporter = new PdfTableExporter();
        /// <summary>
        /// Row of grid whose cell 11 chooses the firearms to load; it starts at 0, the first row.
        /// </summary>
        int gridRowIndex = 0;

        public NICSFormPA(int user_id)
        {
            // InitializeComponent runs first so that the controls it sets up, such as
            // refreshPanel, exist before the user ID is handed to them.
            InitializeComponent();

            refreshPanel.SetUserID(user_id);
            Global.SetActivityAccess(user_id);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The status grid must be bound before LoadPendingFirearms, which reads a transfer ID
            // from its rows.
            LoadStatusList();
            string HTMLStatus = dataAccess.GetNICSFormStatus(Global.ReadIniFile(), "sp_GetNICSFormPAStatus");

            // A null or empty status leaves the refresh panel without HTML, and its Timer is not
            // called.
            if (!string.IsNullOrEmpty(HTMLStatus))
            {
                refreshPanel.SetStatusHtml(WebHelperForGlobalUse.GenerateCustomHtmlText(HTMLStatus));
                refreshPanel.Timer();
            }

            alertTimer.Start();
            LoadPendingFirearms();
        }

        private void LoadPendingFirearms()
        {
            try
            {
                // With no row at gridRowIndex or a cell 11 that cannot convert to an int, the
                // exception is caught and firearmsGrid keeps its earlier data source.
                int transferID = Convert.ToInt32(grid.Rows[gridRowIndex].Cells[11].Value);
                TempFirearms = dataAccess.GetTempFirearmsByID(transferID);
                firearmsGrid.DataSource = TempFirearms;
            }
            catch
            {
            }
        }

        private void ShowHelpForm(object sender, HelpEventArgs hlpevent)
        {
            HelpForm f4 = new HelpForm();

            // Reuses the first open form named FormLEEPNICS if it is a HelpForm. If that form has
            // another type, the newly created HelpForm is shown instead, and the loop stops at the
            // first name match either way.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FormLEEPNICS")
                {
                    f4 = (f as HelpForm) ?? f4;

                    break;
                }
            }

            f4.Text = "NICS Form Help";
            f4.Show();
            f4.WindowState = FormWindowState.Maximized;
            f4.Refresh();
            f4.Focus();
            f4.BringToFront();
        }

        private void LoadStatusList()
        {
            // Replaces the status list and rebinds grid, so each reload shows the data source's
            // current rows.
            StatusList = dataAccess.GetStatusModels(1);
            grid.DataSource = StatusList;
        }

        private void ValidateBeforeClose(object sender, CancelEventArgs e)
        {
            // With no selected row the event is cancelled and an alert is shown. The alert timer
            // keeps running in that case.
            if (grid.SelectedRows.Count == 0)
            {
                alertCount += 1;
                new TelvoLio.Alert("Please select a transfer first.", alertCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                e.Cancel = true;
                return;
            }

            // The timer stays stopped from here until OnMenuDropDownClosing starts it again.
            alertTimer.Stop();
        }

        private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        private void ProcessFirearmTransfer(object sender, EventArgs e)
        {
            // Requires at least one selected row, because SelectedRows[0] throws on an empty
            // selection. The row's cell 11 gives the F4473 ID.
            int formID = Convert.ToInt32(grid.Rows[grid.SelectedRows[0].Index].Cells[11].Value);
            currentForm = dataAccess.GetF4473(formID);

            // A failed save alerts and returns at once, so the status grid is not reloaded.
            if (!TrySaveForm())
            {
                alertCount += 1;
                new TelvoLio.Alert("Unable to save form " + formID.ToString() + ".", alertCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                return;
            }

            // If signatures are not captured, no status or form update happens and only the status
            // grid reload below runs.
            if (CaptureSignatures())
            {
                if (dataAccess.UpdateNICSStatus(formID, 1, "Processed", DateTime.Now))
                {
                    alertCount += 1;
                    new TelvoLio.Alert("Form " + formID.ToString() + " has been processed.", alertCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();

                    // DateTime equality compares the full value, so a check date of today at
                    // midnight matches while today at 14:30 does not. Only a transfer status of 0
                    // is moved to 1 with today's date.
                    if (currentForm.NICSCheckDate == DateTime.Now.Date && currentForm.TransferStatus == 0)
                    {
                        currentForm.TransferStatus = 1;
                        currentForm.TransferDate = DateTime.Now.Date;
                    }
                    else if (currentForm.NICSResponse == 2)
                    {
                        // Response 2 becomes 3 before the dialog opens; it is stored only when the
                        // dialog is not cancelled.
                        currentForm.NICSResponse = 3;
                        using (ProceedDate proceedDate = new ProceedDate("Enter the proceed date"))
                        {
                            // Cancelling reloads the grid and returns before UpdateF4473, so
                            // neither the response change nor a proceed date is saved.
                            if (proceedDate.ShowDialog() == DialogResult.Cancel)
                            {
                                LoadStatusList();
                                return;
                            }
                            // The picker value is read only when the dialog is not cancelled.
                            currentForm.ProceedDate = proceedDate.dateTimeInputProceed.Value;
                        }
                    }

                    // Writes currentForm back after a successful status update, whichever branch
                    // ran above, including when neither did.
                    dataAccess.UpdateF4473(currentForm);
                }
                else
                {
                    alertCount += 1;
                    new TelvoLio.Alert("Unable to update form " + formID.ToString() + ".", alertCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
                }
            }

            // Reached after every path except a failed save or a cancelled proceed dialog, both of
            // which return earlier.
            LoadStatusList();
        }
    }
}
