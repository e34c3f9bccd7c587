/*
 * Holds the main form's handlers for help, updates and the update alert. The help-dialog handler
 * reuses an open help window when there is one and shows it maximized. The update-dialog handler
 * downloads an updater, then starts it. The update button's handler checks the stored license,
 * records its expiration in the database and compares builds. It also starts a timer that flashes
 * the button through the static tick counter.
 */
using TelvoLio.Backgrounds;
using TelvoLio.Common;
using System.Data.SqlClient;
using TelvoLio.Customers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.IO;
using System.Web;
using System.Web.Mail;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;
using TelvoLio.Common.Session;
using DevComponents.DotNetBar.SuperGrid;
using System.Net.Mail;
using System.CodeDom.Compiler;

using ButtonItem = DevComponents.DotNetBar.ButtonItem;
using LabelItem = DevComponents.DotNetBar.LabelItem;
using System.Diagnostics;
using System.Net;


namespace TelvoLio
{
    #region Form Main
    public partial class RibbonFormMain : RibbonForm
    {
        #region Methods
        private void messageBoxIconQuestion_DialogButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The part before the first underscore is normally used. For example,
                // "C:\Apps_main" splits into "C:\Apps" and "main", giving "C:\Apps". A directory
                // with no underscore throws nothing here, but a leading "installer" segment needs
                // a second element or indexing throws.
                string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
                char[] chArray = new char[1] { '_' };
                string[] strArray = directoryName.Split(chArray);

                string outPath;

                if (strArray[0] != "installer")
                {
                    outPath = strArray[0];

                }
                else
                {
                    outPath = strArray[1];

                }

                TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();

                // An open form named "HelpForm" replaces the new instance, so repeated clicks
                // bring the same window forward.
                foreach (Form form in (IEnumerable)Application.OpenForms)
                {
                    if (form.Name == "HelpForm")
                    {
                        helpForm = form as TelvoLio.WebHelp.HelpForm;
                        break;
                    }
                }

                // Whichever branch matches, the browser goes to the same help page.
                if (outPath == "http://support.example/Files/iHelp.exe")
                {
                    helpForm.webBrowser1.Navigate("http://support.example/Help/");
                    
                }
                else if (outPath == "Help.chm")
                {
                    helpForm.webBrowser1.Navigate("http://support.example/Help/");

                }
                else
                {
                    helpForm.webBrowser1.Navigate("http://support.example/Help/");

                }

                helpForm.Show();
                helpForm.WindowState = FormWindowState.Maximized;
                helpForm.BringToFront();
                helpForm.Focus();
                helpForm.Activate();
            }
            catch
            {
                // Any failure above, such as a short split, still shows a fresh help window at the
                // same page.
                TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();
                
                helpForm.webBrowser1.Navigate("http://support.example/Help/");

                helpForm.Show();
                helpForm.WindowState = FormWindowState.Maximized;
                helpForm.BringToFront();
                helpForm.Focus();
                helpForm.Activate();
            }
        }

        private void messageBoxIconQuestion1_DialogButtonClick(
          object sender,
          EventArgs e)
        {
            bool isOpenFile = true;
            // This is a relative path, so the folder is created under the process's current
            // working directory.
            string path = "DownUpdate";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            WebClient webClient = new WebClient();

            string address = "http://support.example/Files/Update.exe";
            string fullPath = Path.Combine(path, "Update.exe");

            // A failed download is swallowed and only clears the flag, so nothing is started. The
            // client is disposed either way.
            try
            {
                webClient.DownloadFile(address, fullPath);
            }
            catch
            {
                isOpenFile = false;
            }
            finally
            {
                if (webClient != null)
                {
                    ((IDisposable)webClient).Dispose();
                }               
            }
            if (!isOpenFile)
            {
                return;
            }
            else
            {
                Process.Start(Path.Combine(path, "Update.exe"));
            }
        }

        private void downloader_DownloadDataCompleted(
          object sender,
          EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
            // earlier run.
            this.backgroundWorkerMainForm.RunWorkerAsync();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // The flash starts only while the button is visible. timer1_Tick counts the toggles.
            if (this.buttonUpdate.Visible)
            {
                this.timer1.Start();
            }
                
            LogicNP.CryptoLicensing.CryptoLicense license = new LogicNP.CryptoLicensing.CryptoLicense();
            license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;
            // The key is built from the program-data directory. Validity then decides between the
            // trial branch and the paid-license branch.
            license.Key = Path.Combine(license.ProgramDataDirectory, "FFL.lic");
            if (!license.IsLicenseValid())
            {
                license.LicenseCode = "<LICENSE_CODE>";

                bool isExpirationDateValid1 = license.IsLicenseInTimeTrial();
            }
            else if (!license.IsEvaluationLicense())
            {                
                string expirationDate = license.ExpirationDate();

                string customerNumber = license.CustomerNumber();

                DateTime Todate = DateTime.Today;
                // The update is tried first and the insert-or-update runs only when it reports
                // false. The "/" in the format is the current culture's date separator.
                if (!this.dbConnect.UpdateLicenseExpirationDate(customerNumber, expirationDate, Todate.ToString("MM/dd/yyyy")))
                {
                    this.dbConnect.InsertOrUpdateLicenseExpirationDate(customerNumber, expirationDate, Todate.ToString("MM/dd/yyyy"));
                }
                    
                // A newer build recorded for this expiration date triggers the alert and a
                // programmatic click on the update button.
                if (this.dbConnect.GetLatestBuild(expirationDate) > license.ApplicationBuild)
                {
                    MessageBoxEx.Show("There is a new update available for\nNew Update Available");
                    this.buttonUpdate.PerformClick();
                }
            }

            license.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.buttonUpdate.Visible)
            {
                // Each tick below 10 swaps orange and yellow and counts up. The tenth completed
                // toggle leads the next tick to stop the timer and reset the shared counter. While
                // the button is hidden, ticks change nothing.
                if (RibbonFormMain.tick < 10)
                {
                    if (this.buttonUpdate.ColorTable == eButtonColor.Orange)
                        this.buttonUpdate.ColorTable = eButtonColor.Yellow;
                    else
                        this.buttonUpdate.ColorTable = eButtonColor.Orange;
                    RibbonFormMain.tick = RibbonFormMain.tick + 1;
                    return;
                }
                this.timer1.Stop();
                RibbonFormMain.tick = 0;
            }
        }
        #endregion
    }
    #endregion
}
