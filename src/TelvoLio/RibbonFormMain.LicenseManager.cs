/*
 * Sets up and loads the application's CryptoLicensing license from a file under the database
 * directory, and chooses a value for the field c1e72506ce3bd4bdf9ff2a2e4892b00eb along the way. On
 * first run it copies the bundled License.lic into place. It then either refreshes an already
 * stored license or falls back to the evaluation and registration dialogs. Every path returns the
 * same shared varGlobal.LicenseManager instance, so callers must read that field to learn which
 * path was taken. A separate helper formats the hardware address of the first network interface.
 */
using System;

namespace TelvoLio
{
    public partial class RibbonFormMain
    {

        #region "License Manager"

        #region "GetMacAddress"
        /// <summary>
        /// Returns only the first interface that GetAllNetworkInterfaces yields, with no filtering
        /// by type or status, and returns an empty string only when the machine reports no
        /// interfaces at all.
        /// </summary>
        public static string GetMACAddress()
        {
            // Get an array of all network interfaces on this PC
            System.Net.NetworkInformation.NetworkInterface[] networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

            // Use the first interface found
            foreach (System.Net.NetworkInformation.NetworkInterface ni in networkInterfaces)
            {
                // Get the extended ip information of the interface
                System.Net.NetworkInformation.IPInterfaceProperties properties = ni.GetIPProperties();

                // Return the address string split into byte pairs
                string address = ni.GetPhysicalAddress().ToString();
                // Splits the 12-hex-digit PhysicalAddress string into dash-separated pairs, so
                // "001A2B3C4D5E" becomes "00-1A-2B-3C-4D-5E"; Substring throws
                // ArgumentOutOfRangeException when the address string is shorter than 12
                // characters.
                return address.Substring(0, 2) + "-" + address.Substring(2, 2) + "-" + address.Substring(4, 2) + "-"
                    + address.Substring(6, 2) + "-" + address.Substring(8, 2) + "-" + address.Substring(10, 2);
            }

            // No interfaces
            return "";
        }
        #endregion


        #region "GetLicenseManager"
        private LogicNP.CryptoLicensing.CryptoLicense GetLicenseManager()
        {
            // Folders must exist before the storage path is built and the license file is copied
            // into it.
            varGlobal.Obj_Globals.CreateFolderStructure();

            varGlobal.LicenseManager.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.File;
            // The license file lives directly in the database directory under the name held in the
            // system settings.
            varGlobal.LicenseManager.FileStorageLocation = varGlobal.Obj_Globals.Get_DBDirectory() + "\\" + varGlobal.ObjSystemSettingData.LicenseFileName;

            // Creates a License subfolder next to the license file if it is missing; the returned
            // DirectoryInfo is not used afterwards.
            if (!System.IO.Directory.Exists(varGlobal.Obj_Globals.Get_DBDirectory() + "\\License"))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(varGlobal.Obj_Globals.Get_DBDirectory() + "\\License");
            }

            // First run: copies the bundled License.lic from the application's base directory into
            // the storage location and loads it; File.Copy throws if that source file does not
            // exist.
            if (!System.IO.File.Exists(varGlobal.LicenseManager.FileStorageLocation))
            {
                System.IO.File.Copy(System.AppDomain.CurrentDomain.BaseDirectory + "License.lic", varGlobal.LicenseManager.FileStorageLocation);
                varGlobal.LicenseManager.LoadLicense();
            }
            else
            {
                if (varGlobal.LicenseManager.StorageMode == LogicNP.CryptoLicensing.LicenseStorageMode.File)
                {
                    // While a desktop.ini file exists under SysRootPath, the loaded license's
                    // fields are copied into the stored values with this machine's name as
                    // installation code and saved. The file is then deleted, so this copy runs
                    // once for each time the file appears.
                    if (System.IO.File.Exists(ObjGlobal.SysRootPath + "\\desktop.ini"))
                    {
                        LogicNP.CryptoLicensing.CryptoLicense objLicense = varGlobal.LicenseManager.LoadLicense() as LogicNP.CryptoLicensing.CryptoLicense;

                        varGlobal.LicenseManager.set_InstallationCode(ObjGlobal.SysMachineName);
                        varGlobal.LicenseManager.set_StoredUserName(objLicense.Username);
                        varGlobal.LicenseManager.set_StoredCompanyName(objLicense.CompanyName);
                        varGlobal.LicenseManager.set_StoredSerialNumber(objLicense.SerialNumber);
                        varGlobal.LicenseManager.set_StoredActivationCode(objLicense.ActivationCode);
                        varGlobal.LicenseManager.set_InstallationInfo(objLicense.InstallationInfo);
                        varGlobal.LicenseManager.set_PeriodInfo(objLicense.PeriodInfo);
                        varGlobal.LicenseManager.set_ActivationDateInfo(objLicense.ActivationDateInfo);
                        varGlobal.LicenseManager.set_ExpirationDateInfo(objLicense.ExpirationDateInfo);

                        varGlobal.LicenseManager.StoreLicense();
                        bool blnLicenseSaved = varGlobal.LicenseManager.IsLicenseStored();
                        System.IO.File.Delete(ObjGlobal.SysRootPath + "\\desktop.ini");

                    }
                }

                // Reload so the manager reflects any values just stored above.
                varGlobal.LicenseManager.LoadLicense();
            }

            if (varGlobal.LicenseManager.IsLicenseStored() == true)
            {
                if (ObjGlobal.SysMachineName != "DEV-PC-01" || ObjGlobal.SysMachineName != "DEV-PC-02" || ObjGlobal.SysMachineName != "DEV-PC-02")
                {
                    // Reloads the license and copies its ExpirationDateInfo into the stored
                    // expiration date, then saves and refreshes the manager so the current expiry
                    // is in effect.
                    LogicNP.CryptoLicensing.CryptoLicense objLicense = varGlobal.LicenseManager.LoadLicense() as LogicNP.CryptoLicensing.CryptoLicense;

                    varGlobal.LicenseManager.set_StoredExpirationDate(objLicense.ExpirationDateInfo);
                    varGlobal.LicenseManager.get_StoredExpirationDate();

                    varGlobal.LicenseManager.StoreLicense();
                    bool blnLicenseLatest = varGlobal.LicenseManager.IsLicenseStored();
                    varGlobal.LicenseManager.RefreshLicense();
                }

                // A stored license sets the field to false; every other return path in this method
                // sets it to true or to the evaluation check result.
                c1e72506ce3bd4bdf9ff2a2e4892b00eb = false;
                return varGlobal.LicenseManager;
            }
            else
            {
                // With no stored license, the evaluation info dialog is shown first, then the
                // serial number registration dialog, both working on the shared manager.
                TelvoLio.License.EvaluationInfoDialog EvaluationInfoDialog = new TelvoLio.License.EvaluationInfoDialog(varGlobal.LicenseManager);
                EvaluationInfoDialog.Show_GetEvaluationInfo();
                EvaluationInfoDialog.Show_GetRegistrationSerialNumber();

                if (EvaluationInfoDialog.ReturnStatus())
                {
                    // A successful registration records the system directory and machine name as
                    // the installation code, then tells the user to restart.
                    TelvoLio.ObjGlobal.SetInstallationCode(System.Environment.SystemDirectory, ObjGlobal.SysMachineName);
                    System.Windows.Forms.DialogResult Result = DevComponents.DotNetBar.MessageBoxEx.Show(varGlobal.MsgRestart, varGlobal.MsgRestartTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, DevComponents.DotNetBar.eMessageBoxButtons.OK);

                    c1e72506ce3bd4bdf9ff2a2e4892b00eb = true;
                    return varGlobal.LicenseManager;
                }

                // Covers a license that became stored during the dialogs without ReturnStatus
                // reporting success.
                if (varGlobal.LicenseManager.IsLicenseStored())
                {
                    c1e72506ce3bd4bdf9ff2a2e4892b00eb = true;
                    return varGlobal.LicenseManager;
                }

                // For a license that is not Valid, the same field copy used for the desktop.ini
                // case is stored. The field then takes whatever IsEvaluationLicense reports for
                // the manager.
                if (varGlobal.LicenseManager.Status != LogicNP.CryptoLicensing.LicenseStatus.Valid)
                {
                    LogicNP.CryptoLicensing.CryptoLicense objLicense = varGlobal.LicenseManager.LoadLicense() as LogicNP.CryptoLicensing.CryptoLicense;
                    varGlobal.LicenseManager.set_InstallationCode(ObjGlobal.SysMachineName);
                    varGlobal.LicenseManager.set_StoredUserName(objLicense.Username);
                    varGlobal.LicenseManager.set_StoredCompanyName(objLicense.CompanyName);
                    varGlobal.LicenseManager.set_StoredSerialNumber(objLicense.SerialNumber);
                    varGlobal.LicenseManager.set_StoredActivationCode(objLicense.ActivationCode);
                    varGlobal.LicenseManager.set_InstallationInfo(objLicense.InstallationInfo);
                    varGlobal.LicenseManager.set_PeriodInfo(objLicense.PeriodInfo);
                    varGlobal.LicenseManager.set_ActivationDateInfo(objLicense.ActivationDateInfo);
                    varGlobal.LicenseManager.set_ExpirationDateInfo(objLicense.ExpirationDateInfo);

                    varGlobal.LicenseManager.StoreLicense();

                    bool blnLicenseSaved = varGlobal.LicenseManager.IsLicenseStored();

                    c1e72506ce3bd4bdf9ff2a2e4892b00eb = IsEvaluationLicense(varGlobal.LicenseManager);
                    return varGlobal.LicenseManager;
                }

                // Reached only when the status is Valid but nothing is stored.
                c1e72506ce3bd4bdf9ff2a2e4892b00eb = true;
                return varGlobal.LicenseManager;
            }
        }
        #endregion


        #endregion
    }

}
