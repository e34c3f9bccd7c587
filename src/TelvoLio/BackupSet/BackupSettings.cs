/*
 * Windows Forms dialog that shows a saved backup configuration and lets the user review backup
 * type, retention, schedule and credentials. PopulateControls reads each value from the BackupSync
 * instance the form creates and maps it into radio buttons, sliders, date pickers and text boxes.
 * It also enables or relabels controls to suit the chosen backup type. It then may rewrite one
 * stored date-based setting through DataAccess and finishes by calling LoadBackupSetting.
 * CloseSettings closes the form without reading any control back.
 */
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using Excel;
using TelvoLio.Utility;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;

namespace TelvoLio.BackupSet
{
    /// <summary>
    /// Represents the BackupSettings form.
    /// </summary>
    public partial class BackupSettings : OfficeForm
    {
        private bool folderVerified;
        private IContainer components;
        private PanelEx panelTop;
        private ButtonX buttonOk;
        private ButtonX buttonCancel;
        private DevComponents.DotNetBar.TabControl tabControl;
        private TabControlPanel tabPanelGeneral;
        private TabItem tabItemGeneral;
        private TabControlPanel tabPanelOptions;
        private TabItem tabItemOptions;
        private PanelEx panelGeneral;
        private PanelEx panelPaths;
        private LabelX labelTitle;
        private PictureBox pictureLogo;
        private LabelX labelSubtitle;
        private PanelEx panelService;
        private RadioButton networkRadio;
        private RadioButton localRadio;
        private TextBoxX addressTextBox;
        private LabelX labelDescription;
        private Highlighter validationHighlighter;
        private TextBoxX destinationTextBox;
        private LabelX destinationLabel;
        private TextBoxX retentionTextBox;
        private LabelX labelUser;
        private TextBoxX intervalTextBox;
        private LabelX intervalLabel;
        private ButtonX buttonBrowseAlt;
        private ButtonX buttonBrowse;
        private FolderBrowserDialog folderBrowser;
        private LabelX labelHeader;
        private PanelEx panelRetention;
        private TextBoxX countParameterTextBox;
        private Slider hourSlider;
        private TextBoxX minuteTextBox;
        private Slider minuteSlider;
        private RadioButton keepSizeRadio;
        private RadioButton keepCountRadio;
        private RadioButton keepDaysRadio;
        private LabelX labelRetention;
        private PanelEx panelFrequency;
        private RadioButton radioFrequencyOnce;
        private DateTimePicker dateTimeOnce;
        private SuperTooltip superTooltip;
        private DateTimePicker dateTimeStart;
        private Label labelFrequency;
        private NumericUpDown frequencyUpDown;
        private RadioButton radioFrequencyRecurring;
        private TabControlPanel tabPanelSchedule;
        private PanelEx panelSchedule;
        private TabItem tabItemSchedule;
        private LabelX labelServiceStatus;
        public SwitchButton switchButtonBackupService;
        private TabStrip tabStrip;
        private TabItem tabItemPaths;
        private TabItem tabItemRetention;
        private TabItem tabItemFrequency;
        private PanelEx panelBackupType;
        private PanelEx panelRetentionBody;
        private PanelEx panelFooter;

        /// <summary>
        /// Win32 import that resolves a drive-letter path to its universal (UNC) form; the ANSI
        /// entry point is bound, so strings are marshalled as ANSI and the caller supplies and
        /// sizes the output buffer.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetGetUniversalNameA")]
        private static extern int WNetGetUniversalNameA(string localPath, int infoLevel, IntPtr buffer, ref int bufferSize);

        /// <summary>
        /// Configuration source read by PopulateControls; it is created with the form, so its
        /// values exist before any handler runs.
        /// </summary>
        private readonly BackupSync backupConfig = new BackupSync();
        private readonly DataAccess dataAccess = new DataAccess();
        /// <summary>
        /// Stays empty unless the saved type is "network" and a non-empty bk_domain is stored.
        /// </summary>
        private string backupDomain = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSettings"/> class.
        /// </summary>
        public BackupSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the BackupSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PopulateControls(object sender, EventArgs e)
        {
            // Only the exact strings "local" and "network" are handled; any other value, including
            // null, leaves both radios and their related controls at their designer defaults.
            var backupType = backupConfig.bk_type;
            switch (backupType)
            {
                case "local":
                    localRadio.Checked = true;
                    buttonBrowse.Enabled = true;

                    // Both handled types give the address box the same size and disable it, so the
                    // address can be shown but not edited here.
                    addressTextBox.Size = new Size(267, 20);
                    addressTextBox.Enabled = false;

                    labelDescription.Text = "Long Number:";
                    intervalLabel.Text = "Encrypt User:";
                    labelUser.Text = "Encrypt Pass:";
                    destinationLabel.Text = "Encrypt File:";

                    intervalLabel.Enabled = false;
                    labelUser.Enabled = false;
                    destinationLabel.Enabled = false;
                    break;

                case "network":
                    networkRadio.Checked = true;
                    buttonBrowse.Enabled = true;

                    addressTextBox.Size = new Size(267, 20);
                    addressTextBox.Enabled = false;

                    labelDescription.Text = StringResources.GetString(391310);

                    intervalTextBox.Enabled = false;
                    retentionTextBox.Enabled = false;
                    destinationTextBox.Enabled = false;
                    intervalLabel.Enabled = false;
                    labelUser.Enabled = false;
                    destinationLabel.Enabled = false;

                    // A stored domain switches the network layout to the credential form: labels
                    // are renamed and the user and password boxes plus their labels are re-enabled
                    // after being disabled just above.
                    if (!string.IsNullOrEmpty(backupConfig.bk_domain))
                    {
                        backupDomain = backupConfig.bk_domain;
                        labelDescription.Text = @"Port:";
                        labelUser.Text = @"Password:";
                        destinationLabel.Text = @"Share Path:";

                        retentionTextBox.Enabled = true;
                        destinationTextBox.Enabled = true;
                        labelUser.Enabled = true;
                        destinationLabel.Enabled = true;
                    }
                    break;
            }

            var retentType = backupConfig.bk_retent;
            // Each retention mode checks one radio and reveals only its own parameter controls; an
            // unrecognised mode leaves them all hidden.
            switch (retentType)
            {
                case "incremental":
                    keepDaysRadio.Checked = true;
                    break;

                case "count":
                    keepCountRadio.Checked = true;
                    // bk_para holds '~'-separated values and only the first is used; for "5~x" the
                    // box shows "5" and the slider is set to 5. The first part must be an integer
                    // within the slider's range.
                    var parameters = backupConfig.bk_para.Split(new[] { '~' });
                    countParameterTextBox.Text = parameters[0];
                    countParameterTextBox.Visible = true;
                    hourSlider.Value = Convert.ToInt32(parameters[0]);
                    hourSlider.Visible = true;
                    break;

                case "days":
                    keepSizeRadio.Checked = true;
                    // In this mode bk_para is a single integer, so "30" fills the box and sets the
                    // slider to 30.
                    minuteTextBox.Text = backupConfig.bk_para;
                    minuteTextBox.Visible = true;
                    minuteSlider.Value = Convert.ToInt32(backupConfig.bk_para);
                    minuteSlider.Visible = true;
                    break;
            }

            // A positive frequency selects the recurring layout, so "3" shows the start picker and
            // sets the up-down to 3, while "0" falls through to the one-time picker.
            if (Convert.ToInt32(backupConfig.bk_frequency) > 0)
            {
                radioFrequencyRecurring.Checked = true;
                dateTimeStart.Visible = true;
                frequencyUpDown.Visible = true;
                // A bk_time the picker cannot parse, or a frequency outside the up-down's range,
                // throws and is swallowed. If the time assignment fails, the frequency line is
                // skipped too, so both controls keep their defaults.
                try
                {
                    dateTimeStart.Text = backupConfig.bk_time;
                    frequencyUpDown.Value = Convert.ToInt32(backupConfig.bk_frequency);
                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                radioFrequencyOnce.Checked = true;
                dateTimeOnce.Visible = true;
                try
                {
                    dateTimeOnce.Text = backupConfig.bk_time;
                }
                catch
                {
                    // ignored
                }
            }

            addressTextBox.Text = backupConfig.bk_addr;
            intervalTextBox.Text = backupConfig.bk_path;
            retentionTextBox.Text = backupConfig.bk_user;
            // The password is decrypted only when one is stored, so an empty value leaves the box
            // untouched rather than passing an empty string to Decrypt.
            if (!string.IsNullOrEmpty(backupConfig.bk_pass))
            {
                destinationTextBox.Text = Utility.Encryption.Decrypt(backupConfig.bk_pass);
            }

            // The schedule tab is shown only to users who are admins or owners; for others it is
            // hidden.
            tabItemSchedule.Visible = Core.CurrentUser.IsAdmin || Core.CurrentUser.IsOwner;

            // The stored setting is read with a date-derived default and compared with another
            // date string. Both dates are built the same way: today plus a flag-based day offset,
            // formatted, trimmed and with one resource substring removed. When they match, the
            // setting is overwritten with a third date string built the same way.
            if (dataAccess.GetSetting(StringResources.GetString(205580),
                    DateTime.Now.Date.AddDays(IntConstants.GetFlag(102012))
                        .ToString(StringResources.GetString(11928)).Trim()
                        .Replace(StringResources.GetString(5684), string.Empty),
                    IntConstants.GetFlag(102016) != 0)
                == DateTime.Now.Date.AddDays(IntConstants.GetFlag(102020))
                    .ToString(StringResources.GetString(11928)).Trim()
                    .Replace(StringResources.GetString(5684), string.Empty))
            {
                dataAccess.UpdateSetting(StringResources.GetString(205580),
                    DateTime.Now.Date.AddDays(IntConstants.GetFlag(102024))
                        .ToString(StringResources.GetString(11928)).Trim()
                        .Replace(StringResources.GetString(5684), string.Empty));
            }

            // Runs last, after the controls are filled and the stored setting may have been
            // updated.
            LoadBackupSetting();
        }

        /// <summary>
        /// Handles the Click event of the Cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CloseSettings(object sender, EventArgs e)
        {
            // Closes without saving; no control values are written back to the configuration here.
            Close();
        }
    }
}
