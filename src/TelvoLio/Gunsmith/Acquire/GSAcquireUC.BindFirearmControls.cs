/*
 * Copies columns of the chosen firearm row into the form's fields, saves two per-user settings
 * from input controls, blanks the firearm fields, alerts open Inquiry forms, and raises a desktop
 * alert when a serial number is present. Both settings writes go through the shared dbConnection
 * and Session.UserId.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Inquire;
using DYMO.Label.Framework;
using TelvoLio.Utility;

namespace TelvoLio.Gunsmith.Acquire
{
    public partial class GSAcquireUC : UserControl
	{
		#region Control Events
		private void BindFirearmControls(ComboBoxFirearms cboFirearm)
		{
			// The row is chosen by firearmCombo.SelectedIndex, not by cboFirearm's own selection,
			// so that index must lie within ComboDataDT's rows; with no selection (-1) the lookup
			// throws.
			acceptedCheck.Text = cboFirearm.ComboDataDT.Rows[firearmCombo.SelectedIndex]["year"].ToString();
			makerBox.Text = cboFirearm.ComboDataDT.Rows[firearmCombo.SelectedIndex]["manufacturer"].ToString();
			modelBox.Text = cboFirearm.ComboDataDT.Rows[firearmCombo.SelectedIndex]["importer"].ToString();
			acquireFromCombo.Text = cboFirearm.ComboDataDT.Rows[firearmCombo.SelectedIndex]["model"].ToString();
			makeCombo.Text = cboFirearm.ComboDataDT.Rows[firearmCombo.SelectedIndex]["productType"].ToString();
		}

		private void SubscribeFirearmChanged(object sender, EventArgs e)
		{
			// Each call adds another subscription, so after repeated calls HandleFirearmSelected
			// runs once per call made.
			firearmCombo.SelectedIndexChanged += new EventHandler(HandleFirearmSelected);
		}

        private void SaveQuantity(object sender, EventArgs e)
        {
            DBConnect connection = dbConnection;
            int userId = Session.UserId;
            string strKey = "TrackForMakerNoCost";
            decimal number = quantityInput.Value;
            // The decimal is stored as text in its ToString form.
            Settings.SetSetting(connection, userId, strKey, number.ToString());
        }

        private void SaveConfirmation(object sender, EventArgs e)
        {
            DBConnect connection = dbConnection;
            int userId = Session.UserId;
            string strKey = "TrackForMakerNoLPN";
            bool value = autoFillSwitch.Value;
            // bool.ToString stores "True" or "False".
            Settings.SetSetting(connection, userId, strKey, value.ToString());
        }
		#endregion Control Events

		#region Methods
		private void ClearFirearmFields(bool blnReadOnly = true)
		{
			serialNumberBox.Text = string.Empty;
			primaryFirearmCombo.Text = string.Empty;
			barrelCombo.Text = string.Empty;
			fifthFirearmCombo.Text = string.Empty;
			frameCombo.Text = string.Empty;
			scopeCombo.Text = string.Empty;
			fourthFirearmCombo.Text = string.Empty;
			gripCombo.Text = string.Empty;

			// Lets pending window messages run so the blanked boxes repaint at once.
			Application.DoEvents();
		}

		private static void CloseInquiryForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                // Compares the exact type, so forms derived from Inquiry are skipped.
                if (form.GetType() == typeof(Inquiry))
                {
                    Session session = Session.CreateSession(Session.UserId, Session.TransType, Session.TransNumber);
                    Inquiry.Inquiry_Alert(form as Inquiry, false);
                }
            }
        }
		#endregion Methods
		private void ShowSerialAlert(object sender, EventArgs e)
		{
			if (Utils.ValueExists(serialNumberBox.Text))
			{
				primaryFirearmCombo.Enabled = false;
				// The running total grows by this step on every non-empty serial, and the alert
				// shows the new total.
				accumulatedTotal += 287L;

				AlertControl.blog(string.Format("When an alert are triggered. {0}", accumulatedTotal),
					eDesktopAlertColor.Default, 500, true, eAlertPosition.BottomRight);
				serialNumberBox.Focus();
			}

		}
    }
}
