/*
 * Fills, clears and toggles the backup settings controls on the form, loads the backup service
 * switch from stored settings, and can restart the program with elevated rights. Most visibility
 * and enabled states come from IntConstants.GetFlag lookups, where any nonzero result means true,
 * and most label texts come from StringResources. ShowBackupFileDetails shares state with the rest
 * of the form through the folderVerified and backupDomain fields. The slider handlers copy each
 * slider's value into a text box.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Layout;
using DevComponents.DotNetBar.Rendering;
using Singletons;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TelvoLio.BackupSet
{
	public partial class BackupSettings : OfficeForm
	{
		/// <summary>
		/// Resets the detail controls for the chosen file, takes one backslash-separated segment of
		/// its path as backupDomain, then asks whether to restart elevated.
		/// </summary>
		private void ShowBackupFileDetails(FileInfo file)
		{
			addressTextBox.Text = file.ToString() + StringResources.GetString(228675);
			labelDescription.Text = StringResources.GetString(391357);
			labelUser.Text = StringResources.GetString(391396);
			destinationLabel.Text = StringResources.GetString(227225);
			labelUser.Visible = IntConstants.GetFlag(102164) != 0;
			destinationLabel.Visible = IntConstants.GetFlag(102168) != 0;
			retentionTextBox.Visible = IntConstants.GetFlag(102172) != 0;
			superTooltip.SetSuperTooltip(destinationTextBox, new SuperTooltipInfo(StringResources.GetString(392864), "", StringResources.GetString(392893), null, null, (eTooltipColor)IntConstants.GetFlag(102176)));
			superTooltip.SetSuperTooltip(retentionTextBox, new SuperTooltipInfo(StringResources.GetString(392982), "", StringResources.GetString(393013), null, null, (eTooltipColor)IntConstants.GetFlag(102180)));
			retentionTextBox.Text = string.Empty;
			destinationTextBox.Visible = IntConstants.GetFlag(102184) != 0;
			destinationTextBox.Text = string.Empty;
			folderVerified = IntConstants.GetFlag(102188) != 0;
			char[] separator = new char[1]
			{
				'\\'
			};
			// For a UNC path such as \\host\share\x.bak, StringSplitOptions.None keeps the empty
			// entries, giving "", "", "host", "share", "x.bak".
			string[] value = file.ToString().Split(separator, StringSplitOptions.None);
			// The segment index comes from a flag lookup; a path with fewer segments throws
			// IndexOutOfRangeException here, before the dialog is shown.
			backupDomain = value[IntConstants.GetFlag(102208)].ToString();
			// The dialog result decides whether the program is restarted with elevated rights.
			eTaskDialogResult eTaskDialogResult = TaskDialog.Show(BuildTaskDialogInfo());
			if (eTaskDialogResult == eTaskDialogResult.Yes)
			{
				try
				{
					// UseShellExecute must be true for the "runas" verb to raise the elevation
					// prompt; WorkingDirectory keeps the new instance in the startup folder.
					System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Application.ExecutablePath) { UseShellExecute = true, Verb = "runas", WorkingDirectory = Application.StartupPath });
					// Exit runs only after the new process starts; if the elevation prompt is
					// declined, Win32Exception skips this line and the current instance keeps
					// running.
					Application.Exit();
				}
				catch (System.ComponentModel.Win32Exception)
				{
				}
			}
		}

		/// <summary>
		/// Builds a Yes/No task dialog with a shield icon, which ShowBackupFileDetails shows and
		/// acts on.
		/// </summary>
		private TaskDialogInfo BuildTaskDialogInfo()
		{
			TaskDialogInfo parameters = new TaskDialogInfo("Backup Service Confiuration", eTaskDialogIcon.Shield, "Backup Service", "To use the backup service, the program will need to be run as administrator. \nWould you like to re-load the program with elevated rights?", eTaskDialogButton.YesNo, eTaskDialogBackgroundColor.Blue);
			parameters.FooterText = StringResources.GetString(393888);
			return parameters;
		}

		/// <summary>
		/// Resolves a mapped path to its network form through WNetGetUniversalNameA at info level
		/// 1. Returns null if allocation fails, the call returns a nonzero error code, or anything
		/// throws.
		/// </summary>
		private static string GetUniversalName(string path, int maxPath = 2000)
		{
			IntPtr lpBuffer;
			try
			{
				lpBuffer = Marshal.AllocHGlobal(maxPath);
			}
			catch (OutOfMemoryException)
			{
				return null;
			}
			string result;
			try
			{
				// maxPath is passed by reference as the buffer size in bytes, so the call can
				// update it.
				int num = WNetGetUniversalNameA(path, 1, lpBuffer, ref maxPath);
				if (num != 0)
				{
					result = null;
				}
				else
				{
					// At level 1 the buffer starts with a pointer to the ANSI name, so the pointer
					// is read first and then the string it points to.
					result = Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(lpBuffer));
				}
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				// Runs on every path after allocation, including errors, so the unmanaged buffer
				// is always released.
				Marshal.FreeHGlobal(lpBuffer);
			}
			return result;
		}

		/// <summary>
		/// Hides or shows the backup fields by flag lookups and empties the address, interval,
		/// retention and destination text.
		/// </summary>
		private void ClearBackupFields(object sender, EventArgs e)
		{
			buttonBrowse.Visible = IntConstants.GetFlag(102220) != 0;
			addressTextBox.Size = new System.Drawing.Size(IntConstants.GetFlag(102224), IntConstants.GetFlag(102228));
			addressTextBox.Visible = IntConstants.GetFlag(102232) != 0;
			addressTextBox.Text = string.Empty;
			labelDescription.Text = StringResources.GetString(391310);
			intervalLabel.Visible = IntConstants.GetFlag(102236) != 0;
			labelUser.Visible = IntConstants.GetFlag(102240) != 0;
			destinationLabel.Visible = IntConstants.GetFlag(102244) != 0;
			intervalTextBox.Visible = IntConstants.GetFlag(102248) != 0;
			intervalTextBox.Text = string.Empty;
			retentionTextBox.Visible = IntConstants.GetFlag(102252) != 0;
			retentionTextBox.Text = string.Empty;
			destinationTextBox.Visible = IntConstants.GetFlag(102256) != 0;
			destinationTextBox.Text = string.Empty;
		}

		/// <summary>
		/// Same layout reset as ClearBackupFields, but the address box ends up holding a resource
		/// text and the description gets a different string.
		/// </summary>
		private void PopulateBackupFields(object sender, EventArgs e)
		{
			buttonBrowse.Visible = IntConstants.GetFlag(102260) != 0;
			addressTextBox.Size = new System.Drawing.Size(IntConstants.GetFlag(102264), IntConstants.GetFlag(102268));
			addressTextBox.Text = string.Empty;
			if (string.IsNullOrEmpty(addressTextBox.Text))
			{
				addressTextBox.Text = StringResources.GetString(394034);
			}
			labelDescription.Text = StringResources.GetString(391156);
			intervalLabel.Visible = IntConstants.GetFlag(102272) != 0;
			labelUser.Visible = IntConstants.GetFlag(102276) != 0;
			destinationLabel.Visible = IntConstants.GetFlag(102280) != 0;
			intervalTextBox.Visible = IntConstants.GetFlag(102284) != 0;
			intervalTextBox.Text = string.Empty;
			retentionTextBox.Visible = IntConstants.GetFlag(102288) != 0;
			retentionTextBox.Text = string.Empty;
			destinationTextBox.Visible = IntConstants.GetFlag(102292) != 0;
			destinationTextBox.Text = string.Empty;
		}

		private void ApplyTimeControlState(object sender, EventArgs e)
		{
			minuteTextBox.Enabled = IntConstants.GetFlag(102296) != 0;
			minuteSlider.Enabled = IntConstants.GetFlag(102300) != 0;
			countParameterTextBox.Enabled = IntConstants.GetFlag(102304) != 0;
			hourSlider.Enabled = IntConstants.GetFlag(102308) != 0;
		}

		/// <summary>
		/// Sets the same four enabled states as ApplyTimeControlState and also resets the hour
		/// slider to a flag-derived value.
		/// </summary>
		private void HandleHourSliderChanged(object sender, EventArgs e)
		{
			minuteTextBox.Enabled = IntConstants.GetFlag(102312) != 0;
			minuteSlider.Enabled = IntConstants.GetFlag(102316) != 0;
			countParameterTextBox.Enabled = IntConstants.GetFlag(102320) != 0;
			hourSlider.Enabled = IntConstants.GetFlag(102324) != 0;
			hourSlider.Value = IntConstants.GetFlag(102328);
		}

		/// <summary>
		/// Minute counterpart of HandleHourSliderChanged: same enabled states, then resets the
		/// minute slider's value.
		/// </summary>
		private void HandleMinuteSliderChanged(object sender, EventArgs e)
		{
			minuteTextBox.Enabled = IntConstants.GetFlag(102332) != 0;
			minuteSlider.Enabled = IntConstants.GetFlag(102336) != 0;
			countParameterTextBox.Enabled = IntConstants.GetFlag(102340) != 0;
			hourSlider.Enabled = IntConstants.GetFlag(102344) != 0;
			minuteSlider.Value = IntConstants.GetFlag(102348);
		}

		private void ResetRetentionControls(object sender, EventArgs e)
		{
			dateTimeOnce.Enabled = IntConstants.GetFlag(102352) != 0;
			dateTimeStart.Enabled = IntConstants.GetFlag(102356) != 0;
			frequencyUpDown.Enabled = IntConstants.GetFlag(102360) != 0;
			// Unlike ApplyRetentionDefaults, this also zeroes the frequency.
			frequencyUpDown.Value = decimal.Zero;
		}

		private void ApplyRetentionDefaults(object sender, EventArgs e)
		{
			dateTimeOnce.Enabled = IntConstants.GetFlag(102364) != 0;
			dateTimeStart.Enabled = IntConstants.GetFlag(102368) != 0;
			frequencyUpDown.Enabled = IntConstants.GetFlag(102372) != 0;
		}

		/// <summary>
		/// Turns the switch on or off from the stored "BackupService" value. Any exception, such as
		/// a missing record or text Convert.ToBoolean rejects, stores "false" and turns the switch
		/// off, so later loads find a valid value.
		/// </summary>
		private void LoadBackupSetting()
		{
			try
			{
				TelvoLio.Models.Setting_Model model = dataAccess.GetSetting("BackupService");
				switchButtonBackupService.Value = Convert.ToBoolean(model.value);
			}
			catch
			{
				dataAccess.UpdateSetting("BackupService", "false");
				switchButtonBackupService.Value = false;
			}
		}

		/// <summary>
		/// Copies the slider's value into the text box as text; for example, 30 becomes "30".
		/// </summary>
		private void UpdateMinuteTextBox(object sender, EventArgs e)
		{
			int value = minuteSlider.Value;
			minuteTextBox.Text = value.ToString();
		}

		private void UpdateHourTextBox(object sender, EventArgs e)
		{
			int value = hourSlider.Value;
			// The hour value goes to countParameterTextBox, not to a text box named after hours.
			countParameterTextBox.Text = value.ToString();
		}
	}
}
