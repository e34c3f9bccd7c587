/*
 * Event handlers for the options form that fill auction detail boxes from a combo's data table,
 * clear two special folders after the user confirms, save title-cased text, launch a helper
 * executable, and report results through desktop alerts. ShowStatusAlert and SaveRecord share the
 * alertOffset field: each adds to it before creating an alert, so the value passed to
 * InstanceHolder0654.Create grows with every alert shown. Column names, messages and numeric
 * settings come from StringResources and IntConstants lookups.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TelvoLio.Controls;
using TelvoLio.Utility;
using TelvoLio.Notifications;
using Singletons;
namespace TelvoLio.Option
{
    public partial class OptionsForm : OfficeForm
    {
        /// <summary>
        /// Copies seven columns of the selected combo row into the detail text boxes, keeping the
        /// combo disabled until every box is written.
        /// </summary>
        private void UpdateFieldStates(object sender, EventArgs e)
        {
            auctionTypeCombo.Enabled = false;
            // Index 0 counts as no detail row: the combo is re-enabled and the text boxes keep
            // their current values.
            if (auctionTypeCombo.SelectedIndex == 0)
            {
                auctionTypeCombo.Enabled = true;
                return;
            }
            // The combo's SelectedIndex is used directly as the DataTable row index, so rows must
            // line up with combo items one to one; for example, item 3 reads Rows[3].
            auctionCodeBox.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(125802)].ToString();
            codeTextBox2.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(125815)].ToString();
            auctionNameBox.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(125830)].ToString();
            addressTextBox.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(86095)].ToString();
            cityTextBox2.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(11692)].ToString();
            addressTextBox2.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(11701)].ToString();
            cityTextBox.Text = auctionTypeCombo.ComboDataDT.Rows[auctionTypeCombo.SelectedIndex][
                StringResources.GetString(11712)].ToString();
            auctionTypeCombo.Enabled = true;
        }

        private void ClearTempFolders(object sender, EventArgs e)
        {
            // The dialog result is compared as text with a resource string, and any other result
            // leaves both folders untouched.
            bool flag = TaskDialog.Show(CreateInfoTaskDialog()).ToString() == StringResources.GetString(204026);
            if (flag)
            {
                // Top-level files of the first special folder are deleted one at a time; an
                // exception on a file, such as one that is locked or denied, is swallowed so the
                // rest are still tried.
                foreach (
                    FileInfo fileInfo in
                    new DirectoryInfo(
                        Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(33932))).GetFiles())
                {
                    try
                    {
                        fileInfo.Delete();
                    }
                    catch (Exception)
                    {
                    }
                }
                // Each subdirectory is deleted recursively, and a failure on one skips it and
                // moves to the next; a recursive delete can remove part of a tree before it
                // throws.
                foreach (
                    DirectoryInfo directoryInfo in
                    new DirectoryInfo(
                        Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(33932))).GetDirectories())
                {
                    try
                    {
                        directoryInfo.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The same file pass, then directory pass, is repeated for a second special folder
                // chosen by another flag.
                foreach (
                    FileInfo fileInfo2 in
                    new DirectoryInfo(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(33956))).
                        GetFiles())
                {
                    try
                    {
                        fileInfo2.Delete();
                    }
                    catch (Exception)
                    {
                    }
                }
                foreach (
                    DirectoryInfo directoryInfo2 in
                    new DirectoryInfo(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(33956))).
                        GetDirectories())
                {
                    try
                    {
                        directoryInfo2.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Empty input is ignored, and the title casing uses the current thread's culture, so "john
        /// smith" is saved as "John Smith" while all-capital words stay as they are.
        /// </summary>
        private void SaveTitleCase(object sender, EventArgs e)
        {
            if (contactEmailBox.Text != string.Empty)
            {
                TextInfo textInfo = Thread.CurrentThread.CurrentCulture.TextInfo;
                if (dbConnection.InsertValue(
                    textInfo.ToTitleCase(contactEmailBox.Text),
                    StringResources.GetString(9563)))
                {
                    // The list reloads and the box clears only after a successful insert, so text
                    // whose insert fails stays in the box.
                    LoadChosenList();
                    contactEmailBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Starts the executable found under the application's base directory rather than the
        /// current working directory, with the window style taken from a flag.
        /// </summary>
        private void RunExternalTool(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                StringResources.GetString(204033));
            process.StartInfo.WindowStyle = (ProcessWindowStyle)IntConstants.GetFlag(33980);
            process.Start();
            // Blocks until the new process is waiting for input; if it still has no main window
            // handle after that, Kelp.Invoke is called.
            process.WaitForInputIdle();
            if (process.MainWindowHandle == IntPtr.Zero)
            {
                Kelp.Invoke();
            }
        }

        private void ShowStatusAlert(object sender, EventArgs e)
        {
            // Does nothing when the loaded request has no Target; otherwise the Send result picks
            // which message and alert flags are used.
            AlertRequest alertRequest = new AlertRequest();
            alertRequest.Load();
            if (!string.IsNullOrEmpty(alertRequest.Target))
            {
                if (alertRequest.Send())
                {
                    // alertOffset keeps growing across calls and is shared with SaveRecord, so
                    // each new alert gets a larger offset than the one before.
                    alertOffset += IntConstants.GetFlag(33988);
                    SelfHolder008.Show(InstanceHolder0654.Create(
                        StringResources.GetString(204076),
                        alertOffset,
                        IntConstants.GetFlag(33992),
                        IntConstants.GetFlag(33996),
                        (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(34000),
                        (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(34004)
                        ));
                    return;
                }
                alertOffset += IntConstants.GetFlag(34008);
                SelfHolder008.Show(InstanceHolder0654.Create(
                    StringResources.GetString(204173),
                    alertOffset,
                    IntConstants.GetFlag(34012),
                    IntConstants.GetFlag(34016),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(34020),
                    (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(34024)
                    ));
            }
        }

        /// <summary>
        /// Runs only when ValidateExtraInputs passes, then joins eight trimmed box values with the
        /// same resource separator between each pair.
        /// </summary>
        private void SaveRecord(object sender, EventArgs e)
        {
            if (ValidateExtraInputs())
            {
                // The join order is codeTextBox2, addressTextBox, emailTextBox, cityTextBox2,
                // addressTextBox2, cityTextBox, auctionCodeBox and auctionNameBox, which fixes the
                // layout of the string CheckRow receives.
                if (dbConnection.CheckRow(
                    StringResources.GetString(196399),
                    string.Concat(new string[]
                    {
                        codeTextBox2.Text.Trim(),
                        StringResources.GetString(90667),
                        addressTextBox.Text.Trim(),
                        StringResources.GetString(90667),
                        emailTextBox.Text.Trim(),
                        StringResources.GetString(90667),
                        cityTextBox2.Text.Trim(),
                        StringResources.GetString(90667),
                        addressTextBox2.Text.Trim(),
                        StringResources.GetString(90667),
                        cityTextBox.Text.Trim(),
                        StringResources.GetString(90667),
                        auctionCodeBox.Text.Trim(),
                        StringResources.GetString(90667),
                        auctionNameBox.Text.Trim()
                    })))
                {
                    // A true result from CheckRow shows this alert and returns, so the alert below
                    // appears only when CheckRow returns false.
                    alertOffset += IntConstants.GetFlag(34092);
                    SelfHolder008.Show(InstanceHolder0654.Create(
                    StringResources.GetString(204268),
                    alertOffset,
                    IntConstants.GetFlag(34096),
                    IntConstants.GetFlag(34100),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(34104),
                    (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(34108)
                    ));
                    return;
                }
                // When CheckRow returns false, this second alert is shown instead, and it also
                // adds its own step to the shared offset.
                alertOffset += IntConstants.GetFlag(34112);
                SelfHolder008.Show(InstanceHolder0654.Create(
                    StringResources.GetString(204371),
                    alertOffset,
                    IntConstants.GetFlag(34116),
                    IntConstants.GetFlag(34120),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(34124),
                    (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(34128)
                    ));
            }
        }
    }
}
