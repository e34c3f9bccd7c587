/*
 * Event handlers for the options form save each switch or radio value as its Boolean string
 * through dbConnection.usp_setPrintOption under a fixed key. Many then read the stored value back
 * with dbConnection.Option into a GlobalSettings flag, so code outside this form sees the saved
 * setting rather than the control itself. Some handlers also do follow-up work: opening a settings
 * dialog, calling UpdateSwitchState, or re-running LayoutRadioButtons. LayoutRadioButtons reads
 * GlobalSettings.PrintPortrait and GlobalSettings.PackingSlip, so those flags must be refreshed
 * before it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using TelvoLio.Seller;
using TelvoLio.WebHelp;
using Singletons;

namespace TelvoLio.Option
{
    /// <summary>
    /// Summary description for OptionsForm.
    /// </summary>
    public partial class OptionsForm : OfficeForm
    { 
        /// <summary>
        /// Reuses an open form whose Name is "HelpForm" if there is one; the new HelpForm created
        /// first is shown only when no such form is open.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpForm pull = new HelpForm();
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "HelpForm")
                {
                    pull = f as HelpForm;
                    break;
                }
            }
            pull.NavigateToPage(StringResources.GetString(196941));
            pull.Show();
            // Setting WindowState after Show restores an existing help window that was minimized,
            // so the calls below can bring it forward and give it focus.
            pull.WindowState = FormWindowState.Normal;
            pull.BringToFront();
            pull.Focus();
            pull.Activate();
        }

        private void SaveShowLabel(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("MaintainPawnCustomerModifiedDateOnEdit", einSwitch.Value.ToString());
        }

        private void SaveStateWait(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonStateWait", switchButtonStateWait.Value.ToString());
        }

        private void SaveWelcome(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonWelcome", switchButtonWelcome.Value.ToString());
        }

        private void SaveStickyDate(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonStickyDate", switchButtonStickyDate.Value.ToString());
            // The flag is taken from the store, not from the switch, so GlobalSettings holds what
            // the key now reads back as.
            GlobalSettings.StickyDate = dbConnection.Option("switchButtonStickyDate");

        }

        private void SaveFFLNumber(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonFFLNumber", switchButtonFFLNumber.Value.ToString());
            GlobalSettings.FFLNumber = dbConnection.Option("switchButtonFFLNumber");
        }

        private void SaveTransferReceipt(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonNamePrefix", printEnableSwitch.Value.ToString());
            GlobalSettings.TransferReceipt = dbConnection.Option("switchButtonNamePrefix");

            // The dialog opens only when the setting has just been turned on; turning it off only
            // saves the value.
            if (GlobalSettings.TransferReceipt)
            {
                using (TransferReceiptSettings tmp = new TransferReceiptSettings())
                {
                    tmp.ShowDialog();
                }
            }
        }

        private void SaveBackorder(object sender, EventArgs e)
        {
            // The same resource lookup supplies the key for both the write and the read-back,
            // which keeps the two paired.
            dbConnection.usp_setPrintOption(StringResources.GetString(197194), complexSwitch.Value.ToString());
            GlobalSettings.Backorder = dbConnection.Option(StringResources.GetString(197194));
        }

        private void SaveAutoImport(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonPulloutPermit", autoSaveSwitch.Value.ToString());
            GlobalSettings.AutoImport = dbConnection.Option("switchButtonPulloutPermit");
            if (GlobalSettings.AutoImport)
            {
                // UpdateSwitchState runs only when auto import is on; switching it off saves the
                // value without calling it.
                UpdateSwitchState();
            }
        }

        private void SaveGSReturn(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonPriceMultiple", switchButtonGSReturn.Value.ToString());
        }

        private void SavePackingSlip(object sender, EventArgs e)
        {
            dbConnection.usp_setPrintOption("switchButtonUsers", switchButtonPackingSlip.Value.ToString());
            GlobalSettings.PackingSlip = dbConnection.Option("switchButtonUsers");
            // Runs after GlobalSettings.PackingSlip is updated because the layout branches on that
            // flag.
            LayoutRadioButtons();

        }

        private void SaveRadioEnabled(object sender, EventArgs e)
        {
            // Only the portrait radio's state is stored; LayoutRadioButtons sets landscape to its
            // opposite.
            dbConnection.usp_setPrintOption(StringResources.GetString(199096), printPortraitRadio.Checked.ToString());
            GlobalSettings.PrintPortrait = dbConnection.Option(StringResources.GetString(199096));
            LayoutRadioButtons();
        }

        private void ShowImportDialog(object sender, EventArgs e)
        {
            using (ImportFFLImage importForm = new ImportFFLImage())
            {
                importForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets both radios from GlobalSettings.PrintPortrait, so exactly one is checked. With
        /// PackingSlip on, it enables the right panel and places the left panel by orientation, for
        /// example portrait uses the first position and actionButton flag. With PackingSlip off, it
        /// uses a third set of values and leaves actionButton unchanged.
        /// </summary>
        private void LayoutRadioButtons()
        {
            printLandscapeRadio.Checked = !GlobalSettings.PrintPortrait;
            printPortraitRadio.Checked = GlobalSettings.PrintPortrait;
            if (GlobalSettings.PackingSlip)
            {
                complexRightPanel.Enabled = IntConstants.GetFlag(33480) != 0;
                if (printPortraitRadio.Checked)
                {
                    complexLeftPanel.Location = new Point(IntConstants.GetFlag(33484), IntConstants.GetFlag(33488));
                    actionButton.Enabled = IntConstants.GetFlag(33492) != 0;
                    // Returning here keeps the packing-slip-off values below from overwriting the
                    // layout that was just set.
                    return;
                }
                complexLeftPanel.Location = new Point(IntConstants.GetFlag(33496), IntConstants.GetFlag(33500));
                actionButton.Enabled = IntConstants.GetFlag(33504) != 0;
                return;
            }
            complexRightPanel.Enabled = IntConstants.GetFlag(33508) != 0;
            complexLeftPanel.Location = new Point(IntConstants.GetFlag(33512), IntConstants.GetFlag(33516));
        }

        void LayoutLabelAndSwitch()
        {
            try
            {
                // Controls move only when ShowEIN is false; otherwise they keep their existing
                // positions. Any exception is ignored, so a failure leaves the controls where they
                // were.
                if (!GlobalSettings.ShowEIN)
                {
                    einHintLabel.Location = new Point(30, 18);
                    einSwitch.Location = new Point(30, 60);
                }
            }
            catch { }
        }
    }
}
