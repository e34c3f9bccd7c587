/*
 * Hosts the main ribbon form's tool-menu handlers. They fetch and launch an update installer,
 * rebuild diagnostic rows from webform records, and write a fixed server setting. They also open
 * tool dialogs, the coach display and single-instance tool windows, and manage the theme colour
 * picker. The colour-picker handlers share `isBusy` and `currentStyle`: opening the picker records
 * the style and clears `isBusy`, previews tint the UI live, and saving sets `isBusy`. When the
 * picker closes, the handler checks `isBusy` to decide whether the previewed tint stays or is
 * rolled back.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using TelvoLio.Models;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Downloads the update file into a local folder and starts it through the shell. The
        /// process is started only when the download raised no exception.
        /// </summary>
        private void DownloadAndRunUpdate(object sender, EventArgs e)
        {
            bool downloaded = true;
            // This is a relative path, so the folder is created under the process's current
            // working directory.
            string file_path = "UPDATE_DIRECTORY";

            if (!Directory.Exists(file_path))
            {
                _ = Directory.CreateDirectory(file_path);
            }

            // Sends the current Windows user's default network credentials with the request.
            using (WebClient client = new WebClient { Credentials = CredentialCache.DefaultCredentials })
            {
                try
                {
                    client.DownloadFile("https://updates.example/UPDATE_FILE", Path.Combine(file_path, "UPDATE_FILE"));
                }
                catch
                {
                    // Any failure (network, HTTP status or file write) only clears the flag, so no
                    // process is started and nothing is reported to the user.
                    downloaded = false;
                }
            }

            if (downloaded)
            {
                _ = Process.Start(Path.Combine(file_path, "UPDATE_FILE"));
            }
        }

        private void ShowDataRebuildDialog(object sender, EventArgs e)
        {
            using (var rebuild = new TelvoLio.Tools.DataRebuild())
            {
                _ = rebuild.ShowDialog();
            }
        }

        /// <summary>
        /// For each row of `qb_api_diagnostic`, looks up a webform record and copies two of its
        /// columns onto the row, then saves every row. For example, with three diagnostic rows
        /// where only the second lookup finds nothing, rows one and three get new values. All three
        /// rows are still passed to `SaveData`, and row two keeps its old values.
        /// </summary>
        private void RebuildDataTables(object sender, EventArgs e)
        {
            try
            {
                DataTable sheet_data = dataAccess.Select("SELECT * FROM qb_api_diagnostic");

                // An empty table returns at once, so no lookups or saves are made.
                if (sheet_data.Rows.Count == 0)
                {
                    return;
                }

                int row_index = 0;
                DataTable results;
                while (row_index < sheet_data.Rows.Count)
                {
                    // The current row's `Permission` value, converted to a string, is passed as
                    // one of the lookup arguments. A null database value converts to an empty
                    // string.
                    results = dataAccess.Select("SELECT * FROM webform_canvas_webforms", 0, 1, Convert.ToString(sheet_data.Rows[row_index]["Permission"]), "", "", false);

                    // Only the first returned row is used when several match.
                    if (results.Rows.Count != 0)
                    {
                        sheet_data.Rows[row_index]["FIRST_TARGET_COLUMN"] = Convert.ToString(results.Rows[0]["FIRST_SOURCE_COLUMN"]);
                        sheet_data.Rows[row_index]["SECOND_TARGET_COLUMN"] = Convert.ToString(results.Rows[0]["SECOND_SOURCE_COLUMN"]);
                    }

                    row_index += 1;
                }

                // The table name is set before saving, presumably for `SaveData`.
                sheet_data.TableName = "qb_api_diagnostic";
                sheet_data.AcceptChanges();
                foreach (DataRow row in sheet_data.Rows)
                {
                    dataAccess.SaveData(row, "KEY_COLUMN");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the fixed address value back to the `server_address` setting.
        /// </summary>
        private void SaveSettingsModel(object sender, EventArgs e)
        {
            string server_ip = dataAccess.GetSetting("server_address", "rds.example", true);
            Setting_Model setting = new Setting_Model();
            setting.name = "server_address";
            setting.value = "rds.example";

            dataAccess.UpdateSetting(setting);
        }

        private void ShowDbMigrateDialog(object sender, EventArgs e)
        {
            using (var migrate = new DBMigrate())
            {
                _ = migrate.ShowDialog();
            }
        }

        private void ShowDiagnosticsDialog(object sender, EventArgs e)
        {
            using (var diagnostics = new TelvoLio.Tools.Diagnostics())
            {
                _ = diagnostics.ShowDialog();
            }
        }

        private void ShowVersionsDialog(object sender, EventArgs e)
        {
            using (var versions = new TelvoLio.UI.Versions())
            {
                _ = versions.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the coach display only when dual display is available and the video device path
        /// read from the registry contains the expected driver file. If a display form is already
        /// open, it is reused.
        /// </summary>
        private void ShowCoachForm(object sender, EventArgs e)
        {
            if (ApplicationHelper.CanRunDualDisplayMode())
            {
                string message = DataHelper.Translate(ApplicationHelper.GetResultMessage(this));

                try
                {
                    // When the key or the `EnumDevice1` value is missing, the method ends silently
                    // with no form and no message. Registry or file errors are likewise swallowed
                    // by the empty catch.
                    Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\VideoDevice");
                    if (regKey != null)
                    {
                        object value = regKey.GetValue("EnumDevice1");
                        if (value != null)
                        {
                            if (File.Exists(Path.Combine(Convert.ToString(value), "SiS 315 Family PCI Express Graphics Controller")))
                            {
                                foreach (Form form in Application.OpenForms)
                                {
                                    if (form.GetType() == typeof(TelvoLio.Coach.DisplayForm))
                                    {
                                        // An already-open form receives the message even when it
                                        // is empty. A new form receives it only when it is
                                        // non-empty.
                                        ApplicationHelper.SetFormMessage((TelvoLio.Coach.DisplayForm)form, message);
                                        form.BringToFront();
                                        return;
                                    }
                                }

                                TelvoLio.Coach.DisplayForm coach = new TelvoLio.Coach.DisplayForm();
                                if (!string.IsNullOrEmpty(message))
                                {
                                    ApplicationHelper.SetFormMessage(coach, message);
                                }
                                coach.Show();
                            }
                            else
                            {
                                _ = MessageBox.Show("Unable to verify dual display mode.  Please make sure you're using the correct VGA adapter port.");
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                DialogResult result = MessageBox.Show("You will need to connect external display device.  Please verify the device is connected and try again.");
            }
        }

        /// <summary>
        /// Keeps a single signatures window: an open one is brought forward, otherwise a maximized
        /// one owned by this form is created.
        /// </summary>
        private void ShowManageSignatures(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(TelvoLio.Tools.ManageSignatures))
                {
                    form.BringToFront();
                    return;
                }
            }

            TelvoLio.Tools.ManageSignatures signatures = new TelvoLio.Tools.ManageSignatures();
            signatures.Owner = this;
            signatures.WindowState = FormWindowState.Maximized;
            signatures.Show();
            signatures.Activate();
            // The application menu is collapsed only on the create path; the bring-to-front path
            // returns before this line.
            applicationButton.Expanded = false;
        }

        private void OnThemeColorChanged(object sender, EventArgs e)
        {
            // While the picker is expanded, the style in effect is remembered and `isBusy` is
            // reset. A later call after it closes can then tell whether the choice was saved.
            if (colorPicker.Expanded)
            {
                isBusy = false;
                currentStyle = StyleManager.Style;
                return;
            }

            // `isBusy` is still false only when no colour was saved while the picker was open, so
            // the preview is undone. Metro styles get default generator parameters; other styles
            // return to the remembered style with no tint.
            if (!isBusy)
            {
                if (StyleManager.IsMetro(StyleManager.Style))
                {
                    StyleManager.MetroColorGeneratorParameters = MetroColorGeneratorParameters.Default;
                    return;
                }

                StyleManager.ChangeStyle(currentStyle, Color.Empty);
            }
        }

        /// <summary>
        /// Metro styles derive their palette from white plus the previewed colour. Other styles
        /// just take the colour as a tint.
        /// </summary>
        private void OnColorPreview(object sender, ColorPreviewEventArgs e)
        {
            if (StyleManager.IsMetro(StyleManager.Style))
            {
                Color color = e.Color;
                StyleManager.MetroColorGeneratorParameters = new MetroColorGeneratorParameters(Color.White, color);
                return;
            }

            StyleManager.ColorTint = e.Color;
        }

        private void SaveThemeColor(object sender, EventArgs e)
        {
            // Setting `isBusy` stops `OnThemeColorChanged` from reverting the preview once the
            // picker closes.
            isBusy = true;
            colorPicker.Tag = colorPicker.SelectedColor;
            // The colour is stored per machine under `TabletColorTable`, using its string form
            // held in the picker's `Tag`.
            dataAccess.UpdateMachineSetting(Environment.MachineName, "TabletColorTable", Convert.ToString(colorPicker.Tag));
        }

        private void ResetThemeColor(object sender, EventArgs e)
        {
            try
            {
                // Clearing the stored value comes first. If it throws, the outer catch skips
                // removing the tint, so screen and storage are not left out of step.
                dataAccess.UpdateMachineSetting(Environment.MachineName, "TabletColorTable", string.Empty);

                try
                {
                    StyleManager.ColorTint = Color.Empty;
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Same single-instance pattern as the signatures window, applied to the sandbox form.
        /// </summary>
        private void ShowShovelForm(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(TelvoLio.Sandbox.Shovel))
                {
                    form.BringToFront();
                    return;
                }
            }

            TelvoLio.Sandbox.Shovel sandbox = new TelvoLio.Sandbox.Shovel();
            sandbox.Owner = this;
            sandbox.WindowState = FormWindowState.Maximized;
            sandbox.Show();
            sandbox.Activate();
            applicationButton.Expanded = false;
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }
    }
}
