/*
 * Drives an export dialog. On load, labels are filled from Settings and ExportService, and the
 * form subscribes to the service's completion event. Save runs ExportService.Export on a worker
 * thread, and results come back through RaiseResult, which uses Invoke to hand them to ShowResult
 * on the UI thread. Browse instead calls ExportService.SaveAs directly and closes the form. Cancel
 * and closing stop a worker that is still running.
 */
using System;
using System.Windows.Forms;
using TelvoLio.Core;

namespace App.Shared
{
    internal sealed partial class MainForm
    {
        /// <summary>
        /// Puts the form into its working state before the worker starts. A failure while starting
        /// goes through the same RaiseResult path as export errors.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                btnBrowse.Visible = FeatureFlags.GetInt(796) == 0? false : true;
                btnSave.Visible = FeatureFlags.GetInt(800) == 0? false : true;
                bool showFolder = FeatureFlags.GetInt(804) == 0? false : true;
                txtFolder.Visible = showFolder;
                lblfolder.Visible = showFolder;
                btnCancel.Text = UiText.Cancel;

                ShowWorking();
                // m_SaveThread is kept so Cancel and OnClosing can check IsAlive and abort it.
                m_SaveThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunExport));
                m_SaveThread.Start();
            }
            catch (Exception ex) {  RaiseResult(null, new OperationResultEventArgs(FeatureFlags.GetInt(808) == 0? false : true, ex));  }
        }

        /// <summary>
        /// Runs on m_SaveThread. Only thrown exceptions are reported here, and the Boolean result
        /// is discarded, so a normal finish is expected to arrive through the OperationCompleted
        /// subscription.
        /// </summary>
        private void RunExport()
        {
            try
            {
               	bool lb = ExportService.Export(Settings.Data);
            }
            catch (Exception ex)
            {
                RaiseResult(null, new OperationResultEventArgs(FeatureFlags.GetInt(812) == 0? false : true, ex));
            }
        }

        /// <summary>
        /// Can run on the worker thread or in the service event, so it touches no controls itself.
        /// It packs e into the StatusCallback argument array and invokes m_eRaiser, which is
        /// ShowResult, on the UI thread. Both delegates are assigned only in SetupForm, so this
        /// relies on OnLoad having run.
        /// </summary>
        private void RaiseResult(object sender, OperationResultEventArgs e)
        {
            try
            {
                object[] args = new object[FeatureFlags.GetInt(816)];
                args[FeatureFlags.GetInt(820)] = e;
                this.Invoke(m_eRaiser, args);
            }
            catch
            {
                // Swallow any error that happens :)
            }
        }
        /// <summary>
        /// On success, the cancel button becomes Close. On failure, the error message is shown and
        /// Save is offered again as Retry.
        /// </summary>
        private void ShowResult(object sender, OperationResultEventArgs e)
        {
            try
            {
                if (e.Success)
                {
                    btnCancel.Text = UiText.Close;
                    lblStatus.Text = UiText.ExportComplete;
                }
                else
                {
                    lblStatus.Text = e.Error.Message;
                    btnSave.Visible = FeatureFlags.GetInt(824) == 0? false : true;
                    // Reset Button text so they can start over
                    btnSave.Text = UiText.Retry;
                }
            }
            catch {}
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            try
            {
                SetupForm();
                SetupPanels();
            }
            catch {}
        }
	/// <summary>
	/// Called from OnLoad, so Settings must be assigned before the form is shown. If it is not, the
	/// first line throws and the catch skips the rest of the setup.
	/// </summary>
	private void SetupForm()
        {
            try
            {
                btnBrowse.Enabled = Settings.SaveAsEnabled;
                btnSave.Enabled = Settings.ExportEnabled;
                lblFormName.Text = string.Format(UiText.lblFormName, ExportService.ExportName);
                btnBrowse.Text = UiText.btnBrowse;
                lblfolder.Text = UiText.lblfolder;

                this.Text = string.Format(UiText.FormCaption, ExportService.ExportName);

                try { TopMost = FeatureFlags.GetInt(828) == 0? false : true; }
                catch {}

                m_Event = new StatusCallback(RaiseResult);
                m_eRaiser = new StatusCallback(ShowResult);
                
                // This subscription is removed in OnClosing.
                ExportService.OperationCompleted += m_Event;
            }
            catch {}
        }
	private void SetupPanels()
        {
            try
            {
                pnlWorking.Visible = FeatureFlags.GetInt(832) == 0? false : true;
                pnlSaveAFN.Visible = FeatureFlags.GetInt(836) == 0? false : true;
                pnlSaveAFN.Dock = (DockStyle)FeatureFlags.GetInt(840);
                lblErrors.Text = Settings.ErrorText;
                // Both count labels format the same ExportService.ItemCount into different UiText
                // patterns.
                lblTot.Text = string.Format(UiText.lblTot, ExportService.ItemCount);
                lblErrorHD.Text = string.Format(UiText.lblErrorHD, ExportService.ItemCount);
            }
            catch {}
        }
	private void ShowWorking()
        {
            try
            {
                pnlSaveAFN.Visible = FeatureFlags.GetInt(844) == 0? false : true;
                pnlWorking.Visible = FeatureFlags.GetInt(848) == 0? false : true;
                pnlWorking.Dock = (DockStyle)FeatureFlags.GetInt(852);
                lblStatus.Text = UiText.Working;
            }
            catch {}
        }

        private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The unsubscribe sits outside the try, so the handler is removed even if stopping the
            // thread fails.
            ExportService.OperationCompleted -= m_Event;
            try
            {
                if (m_SaveThread != null)
                {
                    if (m_SaveThread.IsAlive)
                    {
                        m_SaveThread.Abort();
                    }
                }
            }
            catch
            {
                // Swallow any errors that happen closing the threads
            }
        }
        /// <summary>
        /// Unlike Save, SaveAs runs synchronously on the UI thread, and the form closes when the
        /// dialog result matches the flag value.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = UiText.btnBrowse;
                dialog.DefaultExt = UiText.SaveDefaultExt;
                dialog.Filter = UiText.SaveFilter;
                // Folder and FileName become dialog defaults only when they are non-null and
                // longer than the flag-given length.
                if (Settings.Folder != null)
                {
                    if (Settings.Folder.Length > FeatureFlags.GetInt(856))
                    {
                        dialog.InitialDirectory = Settings.Folder;
                    }
                }
                if (Settings.FileName != null && Settings.FileName.Length > FeatureFlags.GetInt(860))
                {
                    dialog.FileName = Settings.FileName;
                }
                if ((int)dialog.ShowDialog() == FeatureFlags.GetInt(864))
                {
                    bool saved = ExportService.SaveAs(Settings.Data, dialog.FileName);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box rather than through RaiseResult.
                MessageBox.Show(string.Format(UiText.SaveErrorFormat, ex.Message), string.Format(UiText.FormCaption, ExportService.ExportName), (MessageBoxButtons)FeatureFlags.GetInt(868), (MessageBoxIcon)FeatureFlags.GetInt(872));
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
            
			if(m_SaveThread != null)
			{
				if (m_SaveThread.IsAlive)
				{
					m_SaveThread.Abort();
				}
			}

                // Close raises FormClosing, where OnClosing repeats the IsAlive check.
                Close();
            }
            catch {}
        }
        private void txtFolder_TextChanged(object sender, System.EventArgs e)
        {
            // Every edit is pushed straight to ExportService.OutputFolder.
            ExportService.OutputFolder = txtFolder.Text;
        }
    }
}
