/*
 * Checks a CryptoLicense and opens the main window's child forms. ValidateLicense returns true at
 * once for a Valid status. A status whose name mentions evaluation offers the unlock-code dialog
 * and returns that dialog's Result. Any other status shows the license's status exceptions and
 * returns false. CreateLicense builds a license from a fixed validation key and license code. Each
 * click handler keeps one instance per form type: it focuses an open instance, or else creates one
 * as a maximized MDI child of this form and enables caf87f6927cc44f5a9b7d3f4b0c834471.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using DevComponents.DotNetBar;
using TelvoLio.LEEP;
using TelvoLio.Form4473;
using TelvoLio.Browser;
using TelvoLio.Seller;
using TelvoLio.Settings;
using TelvoLio.Utility;
using TelvoLio.License;
using TelvoLio.Transfers;
using TelvoLio.DataServices;
using System.Data.SqlClient;

namespace TelvoLio
{
	public partial class RibbonFormMain : RibbonForm
	{
		private bool ValidateLicense(CryptoLicense license)
		{
			if (license.Status != LicenseStatus.Valid)
			{
				LicenseStatus status = license.Status;
				// The test matches on the text of the enum name, so every status whose name
				// contains "Evaluation" takes the trial path rather than the generic
				// invalid-license message.
				if (status.ToString().Contains("Evaluation"))
				{
					if (MessageBox.Show("Your trial for use of the TelvoLio software has expired.  Please purchase and enter a license code to use the software.\n\nDo you want to enter a license code now?", "Invalid TelvoLio License", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						using (EvaluationInfoDialog evaluationInfoDialog = new EvaluationInfoDialog(license))
						{
							// Clearing and focusing the unlock code box before ShowDialog lets the
							// user type a code straight away; the using block disposes the dialog
							// only after its Result has been read.
							evaluationInfoDialog.UnlockCode.Clear();
							evaluationInfoDialog.UnlockCode.Select();
							evaluationInfoDialog.ActiveControl = evaluationInfoDialog.UnlockCode;
							evaluationInfoDialog.ShowDialog();
							return evaluationInfoDialog.Result;
						}
					}
					// Declining to enter a code counts as a failed check, the same as an invalid
					// license.
					return false;
				}
				MessageBox.Show("Your TelvoLio license is not valid.\n\n" + license.GetAllStatusExceptionsAsString(), "Invalid TelvoLio License");
				return false;
			}
			return true;
		}

		public static CryptoLicense CreateLicense()
		{
			CryptoLicense cryptoLicense = new CryptoLicense();
			cryptoLicense.ValidationKey = "<validation-key>";
			cryptoLicense.LicenseCode = "<license-code>";
			return cryptoLicense;
		}
        private void OpenPistolForm_Click(object sender, EventArgs e)
        {
            // Matching uses the exact runtime type, so an open subclass of PistolFormWA would not
            // be found and a second form would be created.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault((Form f) => f.GetType() == typeof(PistolFormWA));
            if (form != null)
            {
                form.Focus();
                return;
            }
            // The pistol form receives the shared seller settings and LATestFormId; unlike the
            // other three handlers, it does not call TakeControl after Show.
            PistolFormWA pistolFormWA = new PistolFormWA(SellerSettings.Instance, LATestFormId);
            pistolFormWA.MdiParent = this;
            pistolFormWA.WindowState = FormWindowState.Maximized;
            pistolFormWA.Show();
            caf87f6927cc44f5a9b7d3f4b0c834471.Enabled = true;
        }

        private void OpenBrowser_Click(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault((Form f) => f.GetType() == typeof(FB));
            if (form != null)
            {
                form.Focus();
                return;
            }
            FB fB = new FB();
            fB.MdiParent = this;
            fB.WindowState = FormWindowState.Maximized;
            fB.Show();
            fB.TakeControl();
            caf87f6927cc44f5a9b7d3f4b0c834471.Enabled = true;
        }

        private void OpenManual4473_Click(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault((Form f) => f.GetType() == typeof(Manual4473));
            if (form != null)
            {
                form.Focus();
                return;
            }
            // Manual4473 takes both SettingsFormId and LATestFormId along with the shared seller
            // settings.
            Manual4473 manual4473 = new Manual4473(SellerSettings.Instance, SettingsFormId, LATestFormId);
            manual4473.MdiParent = this;
            manual4473.WindowState = FormWindowState.Maximized;
            manual4473.Show();
            manual4473.TakeControl();
            caf87f6927cc44f5a9b7d3f4b0c834471.Enabled = true;
        }

        private void OpenF4473Seller_Click(object sender, EventArgs e)
        {
            // Opening is refused whenever SellerSettings.Instance holds no sellers, and this check
            // runs before looking for an already open F4473Seller.
            if (SellerSettings.Instance.Sellers.Count == 0)
            {
                DialogResult dialogResult = MessageBox.Show("There are already 6 forms open, exit some other forms before opening another.", "Close Some Forms");
                return;
            }
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault((Form f) => f.GetType() == typeof(F4473Seller));
            if (form != null)
            {
                form.Focus();
                return;
            }
            F4473Seller f4473Seller = new F4473Seller();
            f4473Seller.MdiParent = this;
            f4473Seller.WindowState = FormWindowState.Maximized;
            f4473Seller.Show();
            f4473Seller.TakeControl();
            caf87f6927cc44f5a9b7d3f4b0c834471.Enabled = true;
        }
	}
}
