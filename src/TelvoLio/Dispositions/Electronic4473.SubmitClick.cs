/*
 * Submits the 4473 record selected in the results grid and disposes of its firearms. SubmitClick
 * validates, loads the form, its firearms and its status, and stops if ExportFormFile returns true
 * or any firearm is already disposed as of dateInput. It then gets a sequence string from
 * ResolveSequenceNumber or a manual dialog. One transaction then disposes each firearm, advances
 * the stored counter, may print the PDF, updates the status and completes the form. Fields such as
 * recordNumber, resultMessage, isAlternateMode and TempFirearms carry state between the two
 * methods, so ResolveSequenceNumber must run after TempFirearms is loaded.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Core;
using Dapper;
using TelvoLio.Models;
using TelvoLio.Properties;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        /// <summary>
        /// Sets recordNumber and resultMessage from a counter query and an optional override
        /// template read from the database. A non-empty template is passed with the number to
        /// ReplacePlaceHolders, and otherwise the plain number is used. For system admins it also
        /// recomputes isAlternateMode, which decides which query pair is read here and written back
        /// in SubmitClick.
        /// </summary>
        private void ResolveSequenceNumber()
        {
            string seqOverRide = string.Empty;

            if (Facade.Instance.CurrentUser.IsSysAdmin)
            {
                // The mode starts from one setting and switches to a second setting as soon as any
                // loaded firearm has the configured category. The loop breaks at the first match
                // because later matches would assign the same value.
                isAlternateMode = Convert.ToBoolean(ConstantResolver.SettingValue(16740));
                foreach (TempFirearm_Model item in TempFirearms)
                {
                    if (item.firearm_category == Convert.ToInt32(ConstantResolver.SettingValue(16744)))
                    {
                        isAlternateMode = Convert.ToBoolean(ConstantResolver.SettingValue(16748));
                        break;
                    }
                }
                // A system admin without AssignTransNumber reads nothing here, so recordNumber and
                // resultMessage keep their earlier values.
                if (Facade.Instance.CurrentUser.AssignTransNumber)
                {
                    if (isAlternateMode)
                    {
                        // Alternate mode with multiple addresses uses the literal query pair and
                        // returns early, so the default read below cannot overwrite its result.
                        // Alternate mode without multiple addresses falls through to the default
                        // pair.
                        if (Facade.Instance.CurrentUser.MultipleAddress)
                        {
                            using (DataAccess db = DataAccessFactory.GetDatabase())
                            {
                                // int.Parse throws on an empty or non-numeric result. SubmitClick
                                // calls this method before its transaction starts, so nothing has
                                // been written when that happens.
                                recordNumber = int.Parse(db.SelectAString("proFindFormSequence"));
                                seqOverRide = db.SelectAString("proGetDefaultForm");
                            }
                            // For example, recordNumber 42 with an empty override gives
                            // resultMessage "42".
                            if (!string.IsNullOrEmpty(seqOverRide))
                            {
                                resultMessage = ReplacePlaceHolders(recordNumber, seqOverRide);
                            }
                            else
                            {
                                resultMessage = recordNumber.ToString();
                            }
                            return;
                        }
                    }
                    // This path covers admins who are not in alternate mode and admins in
                    // alternate mode without multiple addresses.
                    using (DataAccess db = DataAccessFactory.GetDatabase())
                    {
                        recordNumber = int.Parse(db.SelectAString(DefaultValues.GetString(51130)));
                        seqOverRide = db.SelectAString(DefaultValues.GetString(51143));
                    }
                    if (!string.IsNullOrEmpty(seqOverRide))
                    {
                        resultMessage = ReplacePlaceHolders(recordNumber, seqOverRide);
                    }
                    else
                    {
                        resultMessage = recordNumber.ToString();
                    }
                }
            }
            else
            {
                // Non-admins always use the default query pair, whatever their AssignTransNumber
                // flag, and isAlternateMode is left unchanged.
                using (DataAccess db = DataAccessFactory.GetDatabase())
                {
                    recordNumber = int.Parse(db.SelectAString(DefaultValues.GetString(51130)));
                    seqOverRide = db.SelectAString(DefaultValues.GetString(51143));
                }
                if (!string.IsNullOrEmpty(seqOverRide))
                {
                    resultMessage = ReplacePlaceHolders(recordNumber, seqOverRide);
                }
                else
                {
                    resultMessage = recordNumber.ToString();
                }
            }
        }

        private void SubmitClick(object sender, EventArgs e)
        {
            // Gets the form ID from the row of the selected cell at the configured index, reading
            // the configured column. This lookup runs before validation.
            int selectedId = Convert.ToInt32(ResultsGrid.Rows[ResultsGrid.SelectedCells[ConstantResolver.SettingValue(16752)].RowIndex].Cells[DefaultValues.GetString(2289)].Value);
            // A false result from CreateErrors ends the submission before any database work.
            if (!CreateErrors())
            {
                return;
            }

            // Reloads the form, its firearms and its status with one connection. This replaces
            // field values left from earlier submissions.
            using (DataAccess db = DataAccessFactory.GetDatabase())
            {
                form4473 = F4473_Repository.GetFormByID(db, selectedId); //gets the customer's 4473 form
                TempFirearms = Firearms_Repository.GetFirearmsByFormID(db, selectedId); //loads firearms
                status = status_Repository.GetStatusByID(db, selectedId); //gets transfer status
            }

            if (ExportFormFile(form4473))
            {
                return; //stops the processing
            }

            // Each firearm is checked on its own connection. The first one already disposed on the
            // chosen date raises an alert and abandons the whole submission, so nothing is
            // written. runningTotal is a field that is incremented before each alert and is not
            // reset here.
            foreach (TempFirearm_Model item in TempFirearms)
            {
                using (DataAccess db = DataAccessFactory.GetDatabase())
                {
                    if (Firearms_Repository.IsAlreadyDisposed(db, item.firearm_id, dateInput.Value))
                    {
                        runningTotal += ConstantResolver.SettingValue(16756);
                        new Alert(DefaultValues.GetString(51174) + item.serial_number + DefaultValues.GetString(51215), runningTotal, ConstantResolver.SettingValue(16760), ConstantResolver.SettingValue(16764), (eDesktopAlertColor)ConstantResolver.SettingValue(16768), (eAlertPosition)ConstantResolver.SettingValue(16772)).Show();
                        return;
                    }
                }
            }

            // If AssignTransNumber is off, resultMessage is not refreshed, and its previous value
            // is still written to the form below.
            if (Facade.Instance.CurrentUser.AssignTransNumber)
            {
                if (!Facade.Instance.CurrentUser.MunitionsTransNumber)
                {
                    ResolveSequenceNumber(); //gets next sequence number based on user settings
                }
                else
                {
                    // The typed text becomes resultMessage after the dialog closes. recordNumber
                    // is not changed here, so the later counter update works from the value it
                    // already held.
                    using (TransNumberOverrideForm overRide = new TransNumberOverrideForm())
                    {
                        DialogResult results = overRide.ShowDialog();
                        resultMessage = overRide.textBoxSequence.Text;
                    }
                }
            }

            // success starts from one setting and takes a second setting only after the commit.
            // The post-save steps below depend on it.
            bool success = Convert.ToBoolean(ConstantResolver.SettingValue(16776));
            // User flags are captured once, so every step of the save works from the same values.
            bool securityOverride = Facade.Instance.CurrentUser.SecurityOverride;
            bool isMultiClosed = Facade.Instance.CurrentUser.MultiClosed;
            bool print_Transfer_Form = Facade.Instance.CurrentUser.PrintTransfer;
            bool isUserSysAdmin = Facade.Instance.CurrentUser.IsSysAdmin;
            bool isMultipleAddress = Facade.Instance.CurrentUser.MultipleAddress;
            bool recordSales = Facade.Instance.CurrentUser.RecordSales;

            // The sequence is assigned before the transaction so that DisposeFirearm, the PDF and
            // CompleteForm all see it.
            form4473.SequenceNumber = resultMessage; //Sets the form sequence number on the form 4473
            using (DataAccess db = DataAccessFactory.GetDatabase())
            {
                // Every write until the commit shares this transaction. Any exception rolls
                // everything back and shows its message, and success keeps its starting value.
                db.StartTransaction();
                try
                {
                    foreach (TempFirearm_Model item in TempFirearms)
                    {
                        Firearms_Repository.DisposeFirearm(db, dateInput.Value, item, form4473);

                        // Each firearm runs two count queries, one keyed by serial number and one
                        // by firearm ID. A further query runs for each count that exceeds its
                        // configured threshold.
                        if (db.Get<int>(DefaultValues.GetString(51304), item.serial_number) > ConstantResolver.SettingValue(16780))
                        {
                            db.DoQuery(DefaultValues.GetString(51462), Convert.ToBoolean(ConstantResolver.SettingValue(16784)), ConstantResolver.SettingValue(16788), ConstantResolver.SettingValue(16792), item.serial_number, "");
                        }

                        if (db.Get<int>(DefaultValues.GetString(51594), item.firearm_id) > ConstantResolver.SettingValue(16796))
                        {
                            db.DoQuery(DefaultValues.GetString(51732), Convert.ToBoolean(ConstantResolver.SettingValue(16800)), item.firearm_id, ConstantResolver.SettingValue(16804), "", "");
                        }

                        if (recordSales)
                        {
                            Sales_Repository.InsertSalesRecord(db, dateInput.Value, item.firearm_id);
                        }
                    }

                    bool isNICS_Check_Successful = F4473_Repository.IsNICS_Check_Succsessful(db, form4473); // Is the check successful

                    int sequence;
                    // The non-short-circuit & evaluates both flags, which gives the same result as
                    // &&. The counter is written back through the same query name that
                    // ResolveSequenceNumber read in that mode.
                    if (isAlternateMode & isMultipleAddress)
                    {
                        sequence = recordNumber + ConstantResolver.SettingValue(16808);
                        db.Execute("proFindFormSequence", sequence.ToString());
                    }
                    else
                    {
                        sequence = recordNumber + ConstantResolver.SettingValue(16812);
                        db.Execute(DefaultValues.GetString(51130), sequence.ToString());
                    }

                    if (print_Transfer_Form)
                    {
                        // The NICS checks apply only when the disposition date is after the
                        // purchase date. NFAProcessFailed is called for a zero NICS status, or
                        // when the date is also past the delay date. The check result is then read
                        // again.
                        if (dateInput.Value > form4473.purchase_date)
                        {
                            if (form4473.nics_status == 0)
                            {
                                NFAProcessFailed();
                            }
                            else if (dateInput.Value > form4473.delay_date)
                            {
                                NFAProcessFailed();
                            }
                            isNICS_Check_Successful = F4473_Repository.IsNICS_Check_Succsessful(db, form4473);
                        }

                        //Creates the PDF file
                        using (CreatePDF pdf = new CreatePDF())
                        {
                            // The PDF is built inside the transaction, so a failure here also
                            // undoes every firearm disposition.
                            pdf.create4473Form(form4473, TempFirearms, Convert.ToBoolean(ConstantResolver.SettingValue(16816)), Convert.ToBoolean(ConstantResolver.SettingValue(16820)));
                        }
                    }

                    // The status ID comes from one of two settings, and the first applies only
                    // when the user has both security override and multi-closed.
                    if (securityOverride & isMultiClosed)
                    {
                        status.status_id = ConstantResolver.SettingValue(16824);
                    }
                    else
                    {
                        status.status_id = ConstantResolver.SettingValue(16828);
                    }
                    // Both fields receive the full date-and-time string from two separate
                    // DateTime.Now calls.
                    status.status_date = DateTime.Now.ToString();
                    status.status_time = DateTime.Now.ToString();
                    status.status_text = DefaultValues.GetString(51868);
                    status_Repository.UpdateStatus(db, status);
                    F4473_Repository.CompleteForm(db, form4473.ID);

                    // System admins also get a security override row for this form within the same
                    // transaction.
                    if (isUserSysAdmin)
                    {
                        security_Repository.InsertSecurityOverride(db, form4473.ID, ConstantResolver.SettingValue(16832), DateTime.Now);
                    }

                    // success is set only after CommitTransaction returns. A failed commit
                    // therefore leaves it unset and skips the post-save steps.
                    db.CommitTransaction();
                    success = Convert.ToBoolean(ConstantResolver.SettingValue(16836));
                }
                catch (Exception ex)
                {
                    db.RollbackTransaction();
                    MessageBox.Show(ex.Message);
                }
            }
            if (success)
            {
                StartTimer(Resources.Electronic4473_btnEnter_Click_Form_Saved, form4473);
                // The multiple-address notice is a second timer that runs alongside the saved-form
                // timer.
                if (showSecondaryNotice)
                {
                    StartTimer(Resources.Electronic4473_btnEnter_Click_Multiple_Address_Saved, form4473);
                }
                if (printCheckBox.Checked)
                {
                    ResetOverrideCheckBox(form4473.CustomerPhone);
                }
                EnableDownloadButton();
                ShowPrintForm();
                // The notifier shows resultMessage. In alternate mode, its label depends on
                // whether the user has multiple addresses.
                if (Facade.Instance.CurrentUser.AssignTransNumber)
                {
                    DisposeNotifier notify = new DisposeNotifier();
                    if (isAlternateMode)
                    {
                        notify.labelMessage.Text = Facade.Instance.CurrentUser.MultipleAddress ? Resources.Electronic4473_btnEnter_Click_ : Resources.Electronic4473_btnEnter_Click_Notification;
                    }
                    else
                    {
                        notify.labelMessage.Text = Resources.Electronic4473_btnEnter_Click_Notification;
                    }
                    notify.labelMessage1.Text = resultMessage;
                    DialogResult dialog = notify.ShowDialog();
                }
                // Controls are cleared before the transfer addresses are inserted. That insert is
                // given no db and runs outside the committed transaction.
                ClearControls();

                if (multipleAddresses != null)
                {
                    TransferAddressRepository.InsertTransferAddress(multipleAddresses);
                }

                // The dirty flag is reset from a setting only after a successful save.
                IsDirty = Convert.ToBoolean(ConstantResolver.SettingValue(16840));
            }
        }
    }
}
