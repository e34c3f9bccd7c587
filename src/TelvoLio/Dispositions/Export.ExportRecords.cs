/*
 * Exports a set of firearms in one step. It first checks every firearm for an earlier disposition
 * on the chosen date and stops with an alert at the first one it finds. Once the inputs validate,
 * it opens one transaction. In it, it disposes each firearm, runs two follow-up queries when a
 * count passes a threshold, and inserts an export row. It then updates the status, completes the
 * form and commits, or rolls back and shows the error. Dispose releases the record lock held
 * through currentRecordId.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.Utility;
using System;
using System.Text;

namespace TelvoLio.Dispositions
{
    public partial class Export : System.Windows.Forms.UserControl
    {
        #region Class Functions
        #region Private
        /// <summary>
        /// Click handler that reads the firearms, form4473 and statusModel fields and the input
        /// boxes on the control.
        /// </summary>
        private void ExportRecords(object sender, EventArgs e)
        {
            // This check runs before validation and before any write, opening its own connection
            // for each firearm, so a conflict ends the export with nothing saved.
            foreach (var firearm in firearms)
            {
                using (var DA = Data.DB)
                {
                    if (Firearms_Repository.IsAlreadyDisposed(DA, firearm.FirearmID, dateInput.Value))
                    {
                        // alertElapsed is a field that only grows here and at the success alert,
                        // so each alert gets a larger value than the one before.
                        alertElapsed += ConstantResolver.ReadInt32(22592);
                        Alert.Show(new Alert(string.Concat(DefaultValues.GetString(51174), firearm.Serial, DefaultValues.GetString(51215)), alertElapsed, ConstantResolver.ReadInt32(22596), ConstantResolver.ReadInt32(22600), (eDesktopAlertColor)ConstantResolver.ReadInt32(22604), (eAlertPosition)ConstantResolver.ReadInt32(22608)));
                        return;
                    }
                }
            }

            if (ValidateInputs())
            {
                using (var DA = Data.DB)
                {
                    // Every disposal, insert, status change and form completion below shares this
                    // transaction, so an exception undoes all firearms, not just the one that
                    // failed.
                    DA.StartTransaction();
                    try
                    {
                        foreach (var firearm in firearms)
                        {
                            var export = new Export_Model();
                            Firearms_Repository.DisposeFirearm(DA, dateInput.Value, firearm, form4473);

                            // Each follow-up query runs only when the count query returns more
                            // than the threshold constant. This one is keyed by the serial, the
                            // one below by FirearmID.
                            if (DA.Get<int>(DefaultValues.GetString(51304), firearm.Serial) > ConstantResolver.ReadInt32(22612))
                                DA.DoQuery(DefaultValues.GetString(51462), ConstantResolver.ReadInt32(22616) != 0, ConstantResolver.ReadInt32(22620), ConstantResolver.ReadInt32(22624), firearm.Serial, "");

                            if (DA.Get<int>(DefaultValues.GetString(51594), firearm.FirearmID) > ConstantResolver.ReadInt32(22628))
                                DA.DoQuery(DefaultValues.GetString(51732), ConstantResolver.ReadInt32(22632) != 0, firearm.FirearmID, ConstantResolver.ReadInt32(22636), "", "");

                            // Each export row mixes values from form4473 with trimmed text from
                            // the caliber, date and name boxes, so every firearm in the batch gets
                            // the same caliber, date and name.
                            export.FirearmID = firearm.FirearmID;
                            export.FormID = form4473.ID;
                            export.TransfereeName = form4473.TransfereeName;
                            export.Caliber = caliberBox.Text.Trim();
                            export.TransferDate = form4473.TransferDate;
                            export.TransactionNumber = form4473.TransactionNumber;
                            export.ExportDate = dateBox.Text.Trim();
                            export.Name = nameBox.Text.Trim();
                            Exports.Insert(DA, export);
                        }

                        // The status update and form completion run once per export, after the
                        // loop, not once per firearm.
                        statusModel.StatusID = ConstantResolver.ReadInt32(22640);
                        statusModel.Updated = DateTime.Now;
                        statusModel.Notes = DefaultValues.GetString(62996);
                        status_Repository.UpdateStatus(DA, statusModel);
                        F4473_Repository.CompleteForm(DA, form4473.ID);
                        DA.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // Nothing was saved: the error is shown and the success alert and
                        // reset below are skipped, so the entries stay for another try.
                        DA.RollbackTransaction();
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        return;
                    }
                }

                // Reached only after a commit, because the catch returns early; by then the
                // connection has been disposed.
                alertElapsed += ConstantResolver.ReadInt32(22644);
                Alert.Show(new Alert(string.Concat(DefaultValues.GetString(63013), identifierTextBox.Text.Trim(), DefaultValues.GetString(63056)), alertElapsed, ConstantResolver.ReadInt32(22648), ConstantResolver.ReadInt32(22652), (eDesktopAlertColor)ConstantResolver.ReadInt32(22656), (eAlertPosition)ConstantResolver.ReadInt32(22660)));
                ResetForm(ConstantResolver.ReadInt32(22664) != 0);
            }
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    // The unlock is nested inside the components check, so it runs only when
                    // components is set and a record id other than zero is held.
                    if (this.currentRecordId != 0)
                    {
                        using (var DA = Data.DB)
                            FormLocking.Unlock(DA, currentRecordId);
                    }

                    this.components.Dispose();
                }
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion
    }
}
