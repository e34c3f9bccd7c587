/*
 * Opens, or brings forward, one NICS form variant as a maximized MDI child of the main ribbon
 * window, choosing the variant from a key built out of the saved LicenseState setting. Each branch
 * first looks through Application.OpenForms for an existing form of its exact type and activates
 * it instead of creating a second one. Otherwise it creates the form for Program.CurrentUser,
 * makes it a child of this window, shows it and sets caf87f6927cc44f5a9b7d3f4b0c834471.Expanded to
 * false. An empty setting opens no form and shows a message box instead. A second handler closes
 * this window and ends the application.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace TelvoLio
{
	public partial class RibbonFormMain : RibbonForm
	{
		private void buttonItemNicsForm_Click(object sender, EventArgs e)
		{
			// Only a non-empty LicenseState reaches the switch; an empty one skips straight to the
			// message box at the end.
			if (Properties.Settings.Default.LicenseState.Length > 0)
			{
				// The key is the setting plus "-", trimmed, then upper-cased; trimming comes after
				// the append, so inner spaces survive, e.g. "ab " becomes "AB -".
				string state = string.Concat(Properties.Settings.Default.LicenseState.Substring(0), "-").Trim().ToUpper();
				switch (state)
				{
				case "H37g6a0bH5":
					// The test is on the exact runtime type, so only a form of that precise class
					// counts, and returning right after Activate keeps a second copy from opening.
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormFL))
						{
							form.Activate();
							return;
						}
					}
					// The new form gets the current user, is docked inside this window as an MDI
					// child and opens maximized.
					TelvoLio.LEEP.NICSFormFL nICSFormFL = new TelvoLio.LEEP.NICSFormFL(Program.CurrentUser);
					nICSFormFL.MdiParent = this;
					nICSFormFL.WindowState = FormWindowState.Maximized;
					nICSFormFL.Show();
					// This runs only when a new form was created; activating an existing form
					// returns before reaching it.
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "iq":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormCO))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormCO nICSFormCO = new TelvoLio.LEEP.NICSFormCO(Program.CurrentUser);
					nICSFormCO.MdiParent = this;
					nICSFormCO.WindowState = FormWindowState.Maximized;
					nICSFormCO.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "a5H3H7g6a0b":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormIL))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormIL nICSFormIL = new TelvoLio.LEEP.NICSFormIL(Program.CurrentUser);
					nICSFormIL.MdiParent = this;
					nICSFormIL.WindowState = FormWindowState.Maximized;
					nICSFormIL.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "g6a0bH37H5":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormPA))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormPA nICSFormPA = new TelvoLio.LEEP.NICSFormPA(Program.CurrentUser);
					nICSFormPA.MdiParent = this;
					nICSFormPA.WindowState = FormWindowState.Maximized;
					nICSFormPA.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "6a0b537Hexa5":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormTN))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormTN nICSFormTN = new TelvoLio.LEEP.NICSFormTN(Program.CurrentUser);
					nICSFormTN.MdiParent = this;
					nICSFormTN.WindowState = FormWindowState.Maximized;
					nICSFormTN.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "-hlg9o99y32641738i7h1":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormUT))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormUT nICSFormUT = new TelvoLio.LEEP.NICSFormUT(Program.CurrentUser);
					nICSFormUT.MdiParent = this;
					nICSFormUT.WindowState = FormWindowState.Maximized;
					nICSFormUT.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				case "-acah208a2":
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSFormVA))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSFormVA nICSFormVA = new TelvoLio.LEEP.NICSFormVA(Program.CurrentUser);
					nICSFormVA.MdiParent = this;
					nICSFormVA.WindowState = FormWindowState.Maximized;
					nICSFormVA.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				// Any key that matches no case above opens the base NICSForm, with the same reuse
				// check.
				default:
					foreach (Form form in Application.OpenForms)
					{
						if (form.GetType() == typeof(TelvoLio.LEEP.NICSForm))
						{
							form.Activate();
							return;
						}
					}
					TelvoLio.LEEP.NICSForm nICSForm = new TelvoLio.LEEP.NICSForm(Program.CurrentUser);
					nICSForm.MdiParent = this;
					nICSForm.WindowState = FormWindowState.Maximized;
					nICSForm.Show();
					caf87f6927cc44f5a9b7d3f4b0c834471.Expanded = false;
					return;
				}
			}
			// Reached only when LicenseState is empty; the box has just an OK button and its
			// result is not used.
			MessageBox.Show("Exit Class 3 Tools?", "Class 3 Tools");
		}

		private void buttonItemExit_Click(object sender, EventArgs e)
		{
			// This window closes first, then Application.Exit ends the message loop for any forms
			// still open.
			Close();
			Application.Exit();
		}
	}
}
