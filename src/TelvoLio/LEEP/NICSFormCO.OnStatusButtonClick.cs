/*
 * Two click handlers read the submission ID of the grid's current row, act on that submission
 * through dataAccess, report the result in a desktop alert that carries errorCount, and reload the
 * status list. The status handler takes one of three paths, depending on InstanceHolder1153 and on
 * whether the loaded record is known. Each path asks for confirmation in a message box. Only the
 * unknown-record path stores currentRecord and exports the PDF before the status update. The save
 * handler asks for no confirmation and always refreshes afterwards; both handlers share
 * errorCount.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : DevComponents.DotNetBar.OfficeForm
    {
        #region Control Events
        #region Buttons
        /// <summary>
        /// A path that reaches the update shows one alert and then calls LoadStatusList. If the
        /// dialog answer differs from the expected value, the handler ends with no update, alert or
        /// refresh.
        /// </summary>
        private void OnStatusButtonClick(object sender, EventArgs e)
        {
            // Get The Current Submission ID
            int submissionId = SelfHolder014.Invoke(SelfHolder009.Call(InstanceHolder0082.Call(SingletonHolder143.Call(Sentinel104.Call(InstanceHolder0073.Call(this.recordGrid), SharedHolder110.Call(InstanceHolder017.Call(SelfHolder062.Call(this.recordGrid), ResourceBlob.ReadInt32(13240))))), ResourceBlob.ReadInt32(13244))));
            // When this check is false, currentRecord is neither reloaded nor stored, and control
            // goes straight to the confirm-and-update path in the final else-if.
            if (InstanceHolder1153.Invoke())
            {
                // currentRecord is a field, so the record loaded here stays on the form after the
                // handler returns, even when the user declines the prompt below.
                this.currentRecord = SingletonHolder106.Call(this.dataAccess, submissionId);

                // Check to see if we know this one or not
                if (!InstanceHolder0872.Invoke(Sentinel105.Call(this.currentRecord)))
                {
                    // This message is sent before the prompt, so it goes out even when the user
                    // then declines; the submission ID is formatted into it.
                    MessageSender.Invoke(InstanceHolder0582.Invoke(StringTable.GetString(32540), submissionId));
                    // The prompt text is built from the same grid-cell lookup chain used for the
                    // ID, read with its own ResourceBlob indices. The dialog result is compared as
                    // an int with a ResourceBlob value; any other answer skips the store and ends
                    // the handler without a refresh.
                    if ((int)Sentinel131.Invoke(InstanceHolder1102.Invoke(InstanceHolder0683.Call(SelfHolder009.Call(InstanceHolder0082.Call(SingletonHolder143.Call(Sentinel104.Call(InstanceHolder0073.Call(this.recordGrid), SharedHolder110.Call(InstanceHolder017.Call(SelfHolder062.Call(this.recordGrid), ResourceBlob.ReadInt32(13248))))), ResourceBlob.ReadInt32(13252)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(13256), (MessageBoxIcon)ResourceBlob.ReadInt32(13260), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(13264)) == ResourceBlob.ReadInt32(13268))
                    {
                        // currentRecord is changed in memory first, so the store just below writes
                        // the changed record rather than the one loaded from dataAccess.
                        SingletonHolder4.Call(this.currentRecord, StringTable.GetString(14790));
                        // The result of the store decides, together with the status update call,
                        // which alert is shown below.
                        bool success = InstanceHolder066.Call(this.dataAccess, this.currentRecord);

                        // The export runs only after the record has been stored and before the status
                        // update below, so it reflects the stored record, not the later update.
                        // Because it is not inside the update check, it runs whether that update
                        // succeeds or fails.
                        if (success)
                        {
                            this.ExportForm4473Pdf();
                        }

                        // Show Alert That It Succeeded or Failed to Update
                        if (success && InstanceHolder0772.Call(this.dataAccess, submissionId))
                        {
                            // errorCount is adjusted here on success as well as on failure, by a
                            // value read from ResourceBlob, and the adjusted value is passed to
                            // the alert call as its second argument.
                            this.errorCount += ResourceBlob.ReadInt32(13272);
                            // The alert text joins three parts: a leading string, the submission
                            // ID passed by ref to SelfHolder013, and a trailing string. The
                            // timing, color and position arguments come from ResourceBlob.
                            SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(31768), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(13276), ResourceBlob.ReadInt32(13280), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13284), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13288)));
                        }
                        else
                        {
                            // Two cases reach this branch. If the store failed, success is false
                            // and the && stops there, so the status update is never called. If the
                            // store worked but the update returned false, the same failure alert
                            // is shown.
                            this.errorCount += ResourceBlob.ReadInt32(13292);
                            SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(33459), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(13296), ResourceBlob.ReadInt32(13300), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13304), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13308)));
                        }

                        // The list is reloaded after the alert whichever branch ran, so a failed
                        // store still refreshes the grid.
                        this.LoadStatusList();

                        // Get Out :)
                        return;
                    }
                }
                else if ((int)Sentinel131.Invoke(InstanceHolder1102.Invoke(InstanceHolder0683.Call(SelfHolder009.Call(InstanceHolder0082.Call(SingletonHolder143.Call(Sentinel104.Call(InstanceHolder0073.Call(this.recordGrid), SharedHolder110.Call(InstanceHolder017.Call(SelfHolder062.Call(this.recordGrid), ResourceBlob.ReadInt32(13312))))), ResourceBlob.ReadInt32(13316)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(13320), (MessageBoxIcon)ResourceBlob.ReadInt32(13324), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(13328)) == ResourceBlob.ReadInt32(13332))
                {
                    // Update the Database
                    if (InstanceHolder0772.Call(this.dataAccess, submissionId))
                    {
                        // Known-record branch: only the status update by submissionId runs here,
                        // so currentRecord is loaded but never stored and no PDF is exported.
                        this.errorCount += ResourceBlob.ReadInt32(13336);
                        SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(31768), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(13340), ResourceBlob.ReadInt32(13344), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13348), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13352)));
                    }
                    else
                    {
                        this.errorCount += ResourceBlob.ReadInt32(13356);
                        SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(33459), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(13360), ResourceBlob.ReadInt32(13364), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13368), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13372)));
                    }

                    // Refresh the Page
                    this.LoadStatusList();
                    return;
                }
            }
            else if ((int)Sentinel131.Invoke(InstanceHolder1102.Invoke(InstanceHolder0683.Call(SelfHolder009.Call(InstanceHolder0082.Call(SingletonHolder143.Call(Sentinel104.Call(InstanceHolder0073.Call(this.recordGrid), SharedHolder110.Call(InstanceHolder017.Call(SelfHolder062.Call(this.recordGrid), ResourceBlob.ReadInt32(13376))))), ResourceBlob.ReadInt32(13380)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(13384), (MessageBoxIcon)ResourceBlob.ReadInt32(13388), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(13392)) == ResourceBlob.ReadInt32(13396))
            {
                // Update the Database
                if (InstanceHolder0772.Call(this.dataAccess, submissionId))
                {
                    // Reached when the check at the top was false. It mirrors the known-record
                    // branch, updating by submissionId alone without loading currentRecord.
                    this.errorCount += ResourceBlob.ReadInt32(13400);
                    SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(31768), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(13404), ResourceBlob.ReadInt32(13408), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13412), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13416)));
                }
                else
                {
                    this.errorCount += ResourceBlob.ReadInt32(13420);
                    SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(33459), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(13424), ResourceBlob.ReadInt32(13428), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13432), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13436)));
                }

                // Refresh the Page
                this.LoadStatusList();
            }
        }

        /// <summary>
        /// Saves with no confirmation prompt. InstanceHolder069 receives the grid's submission ID,
        /// an int from ResourceBlob, an empty string and the result of Sentinel088.Invoke(), and
        /// its bool result alone picks the alert.
        /// </summary>
        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            // Get The Current Submission ID
            int submissionId = SelfHolder014.Invoke(SelfHolder009.Call(InstanceHolder0082.Call(SingletonHolder143.Call(Sentinel104.Call(InstanceHolder0073.Call(this.recordGrid), SharedHolder110.Call(InstanceHolder017.Call(SelfHolder062.Call(this.recordGrid), ResourceBlob.ReadInt32(13440))))), ResourceBlob.ReadInt32(13444))));

            if (InstanceHolder069.Call(this.dataAccess, submissionId, ResourceBlob.ReadInt32(13448), "", Sentinel088.Invoke()))
            {
                this.errorCount += ResourceBlob.ReadInt32(13452);
                SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(39735), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(39754)), this.errorCount, ResourceBlob.ReadInt32(13456), ResourceBlob.ReadInt32(13460), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13464), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13468)));
            }
            else
            {
                this.errorCount += ResourceBlob.ReadInt32(13472);
                // There is no early return here, unlike the status handler, so LoadStatusList
                // below runs after either alert and the list is refreshed even when the save
                // reports failure.
                SelfHolder051.Call(InstanceHolder128.Invoke(InstanceHolder010.Invoke(StringTable.GetString(30970), SelfHolder013.Invoke(ref submissionId), StringTable.GetString(39819)), this.errorCount, ResourceBlob.ReadInt32(13476), ResourceBlob.ReadInt32(13480), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(13484), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(13488)));
            }

            // Refresh The Form
            LoadStatusList();
        }
        #endregion
        #endregion
    }
}
