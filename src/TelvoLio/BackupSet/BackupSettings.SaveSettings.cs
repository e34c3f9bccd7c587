/*
 * Collects the backup form's inputs into the shared backupConfig object and saves them, lets the
 * user pick a target folder, and tests that the chosen destination can be reached. Three handlers
 * share the fields backupDomain and folderVerified: BrowseFolder clears both, TestConnection reads
 * folderVerified to choose its check, and SaveSettings uses backupDomain to decide whether
 * credentials are stored. Several text boxes hold values that differ from their names, such as the
 * user name in retentionTextBox and the password in destinationTextBox, so the mappings below
 * should be kept in step.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Singletons;


namespace TelvoLio.BackupSet
{
    public partial class BackupSettings : DevComponents.DotNetBar.OfficeForm 
    {
        /// <summary>
        /// Each radio group is tested with separate ifs, so if no radio in a group is checked, the
        /// matching backupConfig fields keep their earlier values instead of being cleared.
        /// </summary>
        private void SaveSettings(object sender, System.EventArgs e)
        {
            // Moving focus to the browse button makes the control being edited lose focus, so its
            // Leave and validation events run before the text boxes are read.
            this.buttonBrowseAlt.Focus();
            if (this.localRadio.Checked) backupConfig.bk_type = StringResources.GetString(391140);
            if (this.networkRadio.Checked) backupConfig.bk_type = StringResources.GetString(391147);
            backupConfig.bk_addr = this.addressTextBox.Text.Trim();
            backupConfig.bk_path = this.intervalTextBox.Text.Trim();
            backupConfig.bk_domain = backupDomain;
            // Credentials are stored only when a domain is known or the type is the same value set
            // by localRadio; otherwise both are blanked. Only the password goes through
            // Utility.Encryption.Encrypt, and the user name is stored as plain text.
            if (!string.IsNullOrEmpty(backupDomain) || backupConfig.bk_type == StringResources.GetString(391140)) 
            {
                backupConfig.bk_user = this.retentionTextBox.Text.Trim();
                backupConfig.bk_pass = Utility.Encryption.Encrypt(this.destinationTextBox.Text.Trim());
            }
            else
            {
                backupConfig.bk_user = string.Empty;
                backupConfig.bk_pass = string.Empty;
            }
            if (this.keepDaysRadio.Checked) 
            {
                // Only this retention choice clears bk_para; the other two copy their box's text
                // without trimming it.
                backupConfig.bk_retent = StringResources.GetString(391417);
                backupConfig.bk_para = "";
            }
            if (this.keepCountRadio.Checked) 
            {
                backupConfig.bk_retent = StringResources.GetString(391424);
                backupConfig.bk_para = this.countParameterTextBox.Text;
            }
            if (this.keepSizeRadio.Checked) 
            {
                backupConfig.bk_retent = StringResources.GetString(391431);
                backupConfig.bk_para = this.minuteTextBox.Text;
            }
            if (this.radioFrequencyOnce.Checked) 
            {
                // An empty picker text keeps the bk_time already stored rather than writing an
                // empty time.
                backupConfig.bk_time = string.IsNullOrEmpty(this.dateTimeOnce.Text) ? backupConfig.bk_time : this.dateTimeOnce.Text;
                backupConfig.bk_frequency = StringResources.GetString(5634);
            }
            if (this.radioFrequencyRecurring.Checked)  
            {
                backupConfig.bk_time = string.IsNullOrEmpty(this.dateTimeStart.Text) ? backupConfig.bk_time : this.dateTimeStart.Text;
                // The NumericUpDown value is a decimal written as text, so a value of 3 is stored
                // as "3"; the one-time option stores a fixed resource string instead.
                backupConfig.bk_frequency = this.frequencyUpDown.Value.ToString();
            }

            // Nothing is written to storage until this call; the steps above only change the
            // in-memory backupConfig.
            BackupSetUp.UpdateBackupSetting(backupConfig);
        }

        /// <summary>
        /// 备份地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseFolder(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK) 
            {
                // FileInfo is used on a folder path only to reach its parent; for a drive root
                // such as C:\ Directory is null, so that choice falls to ShowBackupFileDetails.
                FileInfo fileInfo = new FileInfo(dlg.SelectedPath);

                if (fileInfo.Directory != null && GetUniversalName(dlg.SelectedPath, 1) == null)
                {
                    // The separator is added only when it is missing, so later string
                    // concatenation with the address does not double it.
                    if (dlg.SelectedPath.Substring(dlg.SelectedPath.Length - 1, 1) == StringResources.GetString(228675))
                    {
                        this.addressTextBox.Text = dlg.SelectedPath;
                    }
                    else
                    {
                        this.addressTextBox.Text = dlg.SelectedPath + StringResources.GetString(228675);
                    }
                    // Resetting these makes the next test use the plain existence check and makes
                    // SaveSettings drop credentials unless the local type is chosen.
                    folderVerified = false;
                    backupDomain = string.Empty;
                }
                else
                {
                    ShowBackupFileDetails(fileInfo);
                }
            }
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestConnection(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.addressTextBox.Text))
            {
                return;
            }
            if (networkRadio.Checked)
            {
                // Before the folder is verified, the test only checks Directory.Exists under the
                // current user and asks for no credentials.
                if (!folderVerified)
                {
                    backupDomain = string.Empty;
                    if (!string.IsNullOrEmpty(this.addressTextBox.Text))
                    {
                        if (Directory.Exists(this.addressTextBox.Text))
                        {
                            MessageBox.Show(StringResources.GetString(391442), StringResources.GetString(391539), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            MessageBox.Show(StringResources.GetString(391582), StringResources.GetString(391718), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show(StringResources.GetString(391759), StringResources.GetString(391826), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Both user name and password are required before trying the write test under
                    // other credentials.
                    if (string.IsNullOrEmpty(this.retentionTextBox.Text))
                    {
                        MessageBox.Show(StringResources.GetString(391875), StringResources.GetString(391826), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        return;
                    }
                    if (string.IsNullOrEmpty(this.destinationTextBox.Text))
                    {
                        MessageBox.Show(StringResources.GetString(392055), StringResources.GetString(391826), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        return;
                    }
                    // The impersonator is created before the try, so the finally disposes it on
                    // every exit, including the early return after a failed write.
                    Impersonator impersonator = new Impersonator(this.retentionTextBox.Text.Trim(), backupDomain, this.destinationTextBox.Text.Trim());
                    try
                    {
                        try
                        {
                            // Writing and then deleting a probe file shows that both create and
                            // delete rights exist. The suffix is joined straight onto the address,
                            // so the address must already end with a separator.
                            File.WriteAllText(string.Concat(this.addressTextBox.Text.Trim(), StringResources.GetString(392251)), StringResources.GetString(392284));
                            File.Delete(string.Concat(this.addressTextBox.Text.Trim(), StringResources.GetString(392251)));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Concat(StringResources.GetString(392325), ex.Message), StringResources.GetString(392457), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        MessageBox.Show(StringResources.GetString(392496), StringResources.GetString(392567), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    finally
                    {
                        if (impersonator != null)
                            impersonator.Dispose();
                    }
                }
            }
            // This check is made separately from the network branch rather than as an else after
            // it.
            if (localRadio.Checked)
            {
                backupDomain = string.Empty;
                // Backslashes are turned into forward slashes and written back into the box, so a
                // path typed as a\b is shown and tested as a/b.
                this.intervalTextBox.Text = this.intervalTextBox.Text.Replace('\\', '/');
                // A true result shows the success message and returns; a false result falls
                // through to the warning below.
                if (TestFtpConnection(this.addressTextBox.Text, this.intervalTextBox.Text, this.retentionTextBox.Text, this.destinationTextBox.Text))
                {
                    MessageBox.Show(StringResources.GetString(392608), StringResources.GetString(392689), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                MessageBox.Show(StringResources.GetString(392734), StringResources.GetString(392821), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
