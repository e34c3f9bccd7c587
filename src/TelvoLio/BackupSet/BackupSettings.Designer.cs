using Singletons;

namespace TelvoLio.BackupSet
{
    public partial class BackupSettings : DevComponents.DotNetBar.OfficeForm
    {
        private void BackupServiceSwitchChanged(object sender, System.EventArgs e)
        {
            if (switchButtonBackupService.Value)
            {
                Conversion.TryCastProperty(dataAccess, StringResources.GetString(331623), string.Empty, IntConstants.GetFlag(102380) != 0);
                Statics.StrProcessFunctions.ProcessUpdate(dataAccess, StringResources.GetString(331623), StringResources.GetString(44161));

                if (!Statics.StrProcessFunctions.ProcessBoolUseSettingValue_ON(dataAccess, StringResources.GetString(394047), IntConstants.GetFlag(102384) != 0))
                {
                    string sFirstStatement = StringResources.GetString(394086);
                    ProcessFunctions.ProcessUpdateSettings(dataAccess, sFirstStatement);
                    string sSecondStatement = StringResources.GetString(394570);
                    ProcessFunctions.ProcessUpdateSettings(dataAccess, sSecondStatement);
                }

                Conversion.TryCastProperty(dataAccess, StringResources.GetString(390416), "", IntConstants.GetFlag(102388) != 0);
                Statics.ProcessDataAccess.StartProgram(IntConstants.GetFlag(102392) != 0);
                return;
            }

            Statics.StrProcessFunctions.ProcessUpdate(dataAccess, StringResources.GetString(331623), StringResources.GetString(110824));
            Statics.ProcessDataAccess.StartProgram(IntConstants.GetFlag(102396) != 0);
        }

        public static bool HasWritePermissionOnDir(string path)
        {
            var writeAllow = false;
            var writeDeny = false;
            const bool defaultOutput = false;

            System.Security.AccessControl.DirectorySecurity securityDescriptor;
            try
            {
                securityDescriptor = System.IO.Directory.GetAccessControl(path);

                if (securityDescriptor == null)
                    return defaultOutput;

                var accessRules = securityDescriptor.GetAccessRules(true, true,
                    typeof(System.Security.Principal.SecurityIdentifier));
                if (accessRules == null)
                    return defaultOutput;

                foreach (var item in accessRules)
                {
                    var rule = (System.Security.AccessControl.FileSystemAccessRule)item;
                    if ((rule.FileSystemRights &
                         System.Security.AccessControl.FileSystemRights.WriteData) ==
                        System.Security.AccessControl.FileSystemRights.WriteData)
                    {
                        if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
                            writeAllow = true;
                        else if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
                            writeDeny = true;
                    }
                }

                return writeAllow && !writeDeny;
            }
            catch
            {
                return defaultOutput;
            }
        }

        private bool TestFtpConnection(string FtpHost, string DestinationFolder, string FtpUser, string FtpPassword)
        {
            bool bSuccess = false;

            EnterpriseDT.Net.Ftp.FTPConnection ftp = new EnterpriseDT.Net.Ftp.FTPConnection();

            try
            {
                if (FtpHost.Substring(IntConstants.GetFlag(102460), IntConstants.GetFlag(102464)).Equals(StringResources.GetString(394034)))
                {
                    FtpHost = FtpHost.Substring(IntConstants.GetFlag(102468));
                    addressTextBox.Text = FtpHost;
                }

                ftp.ServerAddress = FtpHost;
                ftp.UserName = FtpUser;
                ftp.Password = FtpPassword;
                ftp.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;
                ftp.Connect();

                try
                {
                    ftp.CreateDirectory(DestinationFolder);
                }
                catch { }

                ftp.DirectoryExists(DestinationFolder);

                try
                {
                    ftp.UploadFile(StringResources.GetString(394918), StringResources.GetString(395041));
                    ftp.DeleteFile(StringResources.GetString(395041));
                }
                catch
                {
                    bSuccess = true;
                }

                bSuccess = true;
            }
            catch
            {
                bSuccess = false;
            }

            finally
            {
                ftp.Close();
            }

            return bSuccess;
        }

        private void ShowPanelsForFtp(object sender, System.EventArgs e)
        {
            panelFooter.Visible = IntConstants.GetFlag(102488) != 0;
            panelBackupType.Visible = IntConstants.GetFlag(102492) != 0;
            panelRetentionBody.Visible = IntConstants.GetFlag(102496) != 0;
        }

        private void ShowPanelsForLocal(object sender, System.EventArgs e)
        {
            panelFooter.Visible = IntConstants.GetFlag(102500) != 0;
            panelBackupType.Visible = IntConstants.GetFlag(102504) != 0;
            panelRetentionBody.Visible = IntConstants.GetFlag(102508) != 0;
        }

        private void ShowPanelsForNetwork(object sender, System.EventArgs e)
        {
            panelFooter.Visible = IntConstants.GetFlag(102512) != 0;
            panelBackupType.Visible = IntConstants.GetFlag(102516) != 0;
            panelRetentionBody.Visible = IntConstants.GetFlag(102520) != 0;
        }

        private void ShowPanelsForCloud(object sender, System.EventArgs e)
        {
            panelFooter.Visible = IntConstants.GetFlag(102524) != 0;
            panelBackupType.Visible = IntConstants.GetFlag(102528) != 0;
            panelRetentionBody.Visible = IntConstants.GetFlag(102532) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }
    }
}
