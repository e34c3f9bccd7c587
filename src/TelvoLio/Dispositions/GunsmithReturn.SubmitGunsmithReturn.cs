/*
 * Handles a gunsmith-return disposition: after a confirm dialog, it loads the selected row's
 * firearm record, asks through a scrap dialog whether it was scrapped, then through a replace
 * dialog whether a new serial number replaced it. It records the matching database outcome and
 * shows a desktop alert. The firearm table is kept in the shared field firearmTable2, and the
 * scrap result in isDirty, between these steps. The form is reset whether or not the user
 * confirmed. Small helpers build the task-dialog contents and command arrays, record the last help
 * choice, and wire or refresh the gunsmith combo.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.ATF;
using TelvoLio.Core;
using TelvoLio.Properties;
using TelvoLio.Scrap;
using TelvoLio.ManScrap;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class GunsmithReturn : System.Windows.Forms.UserControl
    {
        private void SubmitGunsmithReturn(object sender, EventArgs e)
        {
            string str = string.Empty;
            // The disposition runs only when the confirm dialog's result, as text, equals the
            // STR_WARNING resource; any other answer skips straight to the reset at the end.
            if (DevComponents.DotNetBar.TaskDialog.Show(CreateConfirmDialog()).ToString() == Resources.STR_WARNING)
            {
                string str2 = Resources.stpSelectOtherDispositionsByType;
                string strQuery27 = Resources.stpGunsmithRepairScrap;
                // selectedRowIndex must point at a valid grid row, and its TypeID cell must hold a
                // boxed int, or the cast throws.
                int num = (int)GunsmithGrid.Rows[selectedRowIndex].Cells["TypeID"].Value;
                int firearmID;
                string newSerialNumber = string.Empty;
                bool replaced = false;
                // The result is stored in the shared firearmTable2 field, and every later step
                // reads Rows[0], so this query must return at least one row.
                firearmTable2 = database.RunProcedure(str2, num, -1, "", "", "", false);
                string strFirearmSerialNumber = Resources.trySerialNumber;
                DataTable dtDispositions = firearmTable2;
                DateTime dispositionDate = dateInput.Value;
                using (ScrapDialog scrapDialog = new ScrapDialog(strFirearmSerialNumber, dtDispositions, dispositionDate.ToShortDateString(), Settings.Default.APP_Remember))
                {
                    DialogResult dialogResult = scrapDialog.ShowDialog();
                    // isDirty carries the scrap dialog's answer out of the using block, after
                    // which the dialog is disposed.
                    isDirty = scrapDialog.scrapped;
                }
                if (isDirty)
                {
                    // The replace dialog gets the first firearm row, and its three results are
                    // copied out before disposal.
                    using (GunsmithReplace gunsmithReplace = new GunsmithReplace(firearmTable2.Rows[0]))
                    {
                        DialogResult dialogResult2 = gunsmithReplace.ShowDialog();
                        firearmID = gunsmithReplace.firearmID;
                        newSerialNumber = gunsmithReplace.newSerialNumber;
                        replaced = gunsmithReplace.Replaced;
                    }
                    if (replaced)
                    {
                        DBConnect dBConnect = database;
                        // The date is read from the date input again, so the transaction uses the
                        // control's current value.
                        dispositionDate = dateInput.Value;
                        // The transaction is recorded first, with the holder, customer, type,
                        // inventory, book and model values from the first row, plus the
                        // replacement firearmID and the current user.
                        dBConnect.DispositionTransaction(dispositionDate.ToShortDateString(), firearmTable2.Rows[0]["Account_FFL_HolderID"].ToString(), firearmTable2.Rows[0]["Account_FFL_CustomerID"].ToString(), firearmTable2.Rows[0]["FFL_TypeID"].ToString(), firearmTable2.Rows[0]["INVEN_ID"].ToString(), firearmTable2.Rows[0]["CurrentBookID"].ToString(), firearmTable2.Rows[0]["Model"].ToString(), firearmID, currentUserId);
                        // The replaced path passes the sale type and the new serial number; the
                        // scrap path below passes the scrap type and an empty serial.
                        database.RunProcedure(strQuery27, num, -1, Resources.typeTRANSFERRED, Resources.typeSALE, newSerialNumber);
                        string format = Resources.strTanfBookComplete;
                        // The format receives, in order, the old serial, a line break, the new
                        // serial and the holder ID.
                        object[] obj = new object[4]
                        {
                        firearmTable2.Rows[0]["SerialNumber"].ToString(),
                        Environment.NewLine,
                        newSerialNumber,
                        firearmTable2.Rows[0]["Account_FFL_HolderID"].ToString()
                        };
                        str = string.Format(format, obj);
                    }
                    else
                    {
                        database.RunProcedure(strQuery27, num, -1, Resources.typeTRANSFERRED, Resources.strSCRAP, "");
                        str = string.Format(Resources.strScrapComplete, firearmTable2.Rows[0]["SerialNumber"].ToString(), Environment.NewLine);
                    }
                }
                else
                {
                    // When the firearm was not scrapped, no database change is made here and only
                    // the borrower-return message is shown.
                    str = Resources.strBorrowerReturn;
                }
                // The counter grows by 5 for each alert and is passed as the alert's identifier.
                alertCount += 5u;
                NotificationHelper.CreateAlert(str, alertCount, 0, 4000, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
            }
            // These reset and refresh steps also run when the confirmation was declined.
            ClearFields();
            gunsmithCombo.Refresh();
            RefreshOpenForms();
            UpdateControlStates();
        }

        private void OpenHelpLink(object sender, EventArgs e)
        {
            // Hands the configured download directory to the shell, which opens it with its
            // default handler.
            Process.Start(Settings.Default.DownloadDirectory);
        }

        private DevComponents.DotNetBar.TaskDialogInfo CreateScrapDialog()
        {
            DevComponents.DotNetBar.eTaskDialogButton eTaskDialogButton = DevComponents.DotNetBar.eTaskDialogButton.Yes;
            eTaskDialogButton |= DevComponents.DotNetBar.eTaskDialogButton.No;
            // When the first cell of the current row is null or empty, the dialog shows the
            // missing-return-date message with the alert commands. Otherwise it shows the
            // return-confirm message with none.
            return string.IsNullOrEmpty(Convert.ToString(GunsmithGrid.Rows[GunsmithGrid.CurrentCell.RowIndex].Cells[0].Value)) ? new DevComponents.DotNetBar.TaskDialogInfo(Resources.STR_APPLICATION_NAME, (eTaskDialogIcon)Enum.Parse(typeof(eTaskDialogIcon), Resources.question_Image), Resources.messagereturnquestion, Resources.msg_return_date_missing, eTaskDialogButton, (eTaskDialogBackgroundColor)Enum.Parse(typeof(eTaskDialogBackgroundColor), Resources.White), BuildAlertCommands(), BuildPrimaryCommands(), null, null, null) : new DevComponents.DotNetBar.TaskDialogInfo(Resources.STR_APPLICATION_NAME, (eTaskDialogIcon)Enum.Parse(typeof(eTaskDialogIcon), Resources.question_Image), Resources.messagereturnquestion, Resources.msg_return_confirm, eTaskDialogButton, (eTaskDialogBackgroundColor)Enum.Parse(typeof(eTaskDialogBackgroundColor), Resources.White), null, BuildPrimaryCommands(), null, null, null);
        }

        private DevComponents.DotNetBar.Command[] BuildPrimaryCommands()
        {
            // The primary command set holds only deleteCommand.
            return new DevComponents.DotNetBar.Command[1]
            {
            deleteCommand
            };
        }

        private DevComponents.DotNetBar.Command[] BuildAlertCommands()
        {
            // PrimaryCommand comes first, then cancelCommand.
            return new DevComponents.DotNetBar.Command[2]
            {
            PrimaryCommand,
            cancelCommand
            };
        }

        private void SelectScrapOption(object sender, EventArgs e)
        {
            // Records which help option was chosen last; the Keep handler below stores the other
            // value.
            lastChoice = Resources.YesHelp;
        }

        private void SelectKeepOption(object sender, EventArgs e)
        {
            lastChoice = Resources.NoHelp;
        }

        private void WireComboSelection(object sender, EventArgs e)
        {
            // Each run adds one more subscription, so BindComboSelection fires once for every time
            // this handler has run.
            gunsmithCombo.SelectionChangeCommitted += new EventHandler(BindComboSelection);
        }

        private void HandleRefresh(object sender, EventArgs e)
        {
            LoadGunsmithDetails();
        }

        private DevComponents.DotNetBar.TaskDialogInfo CreateConfirmDialog()
        {
            DevComponents.DotNetBar.eTaskDialogButton eTaskDialogButton = DevComponents.DotNetBar.eTaskDialogButton.Yes;
            eTaskDialogButton |= DevComponents.DotNetBar.eTaskDialogButton.No;
            // Built fresh on each call, with Yes and No buttons and deleteCommand as its only
            // command. SubmitGunsmithReturn converts the result of showing it to text before
            // comparing.
            return new DevComponents.DotNetBar.TaskDialogInfo(Resources.STR_APPLICATION_NAME, (eTaskDialogIcon)Enum.Parse(typeof(eTaskDialogIcon), Resources.question_Image), Resources.messagescrapquestion, Resources.msg_firearms_rule, eTaskDialogButton, (eTaskDialogBackgroundColor)Enum.Parse(typeof(eTaskDialogBackgroundColor), Resources.White), null, BuildPrimaryCommands(), null, null, null);
        }
    }
}
