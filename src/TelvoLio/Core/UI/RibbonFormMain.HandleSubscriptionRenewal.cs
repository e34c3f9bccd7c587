/*
 * Runs ribbon commands for the main MDI form. The inventory, notices and options handlers reuse an
 * open child form of the same type when one exists; otherwise they create it as a maximized MDI
 * child and disable applicationButton. RestoreDatabase shows a modal restore dialog.
 * HandleSubscriptionRenewal shows the renewal dialog modally, then reloads the cached
 * subscription, recomputes the licensing flags and status text, and finally calls CheckLicense.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.EllavanReports;
using TelvoLio.Core;
using TelvoLio.Core.Backups;
using TelvoLio.License;
using TelvoLio.ManInventory;
using TelvoLio.NFA;
using TelvoLio.Notifications;
using TelvoLio.Option;
using TelvoLio.Utility;
using Singletons;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;

namespace TelvoLio.Core.UI;

public partial class RibbonFormMain : RibbonForm
{
	private void OpenInventory(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		// Matches on exact type, so a subclass of the form would not count. Focusing and returning
		// keeps a single instance open.
		foreach (Form openForm in Application.OpenForms)
		{
			if (openForm.GetType() == typeof(ManInteractiveInventory))
			{
				openForm.Focus();
				return;
			}
		}
		ManInteractiveInventory manInteractiveInventory = new ManInteractiveInventory(Global._DYMO, Global._machine_id);
		manInteractiveInventory.MdiParent = this;
		manInteractiveInventory.WindowState = FormWindowState.Maximized;
		manInteractiveInventory.Show();
		// applicationButton stays disabled while the child is open; none of these methods
		// re-enable it.
		applicationButton.Enabled = false;
	}

	private void RestoreDatabase(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		using DBRestore dBRestore = new DBRestore(StringResources.GetString(287501));
		DialogResult dialogResult = dBRestore.ShowDialog();
	}

	private void OpenNotices(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		foreach (Form openForm in Application.OpenForms)
		{
			if (openForm.GetType() == typeof(AppNotices))
			{
				openForm.Focus();
				return;
			}
		}
		// createntf is true for any nonzero flag value.
		AppNotices appNotices = new AppNotices(TelvoLio.Properties.Resources.AppName, createntf: IntConstants.GetFlag(90712) != 0);
		appNotices.MdiParent = this;
		appNotices.WindowState = FormWindowState.Maximized;
		appNotices.Show();
		appNotices.BringToFront();
		applicationButton.Enabled = false;
	}

	private void HandleSubscriptionRenewal(object sender, EventArgs e)
	{
		using (RenewSubscription renewSubscription = new RenewSubscription())
		{
			renewSubscription.ShowDialog();
			// The subscription is reread only after the modal dialog closes, so the flags below
			// reflect any renewal made in it.
			subscription = LicenseInfo.GetCachedSubscription();
			// isLicensed only means not expired. FeaturesEnabled also requires IsActive, so an
			// unexpired but inactive subscription is licensed with features off.
			isLicensed = !subscription.IsExpired;
			FeaturesEnabled = isLicensed && subscription.IsActive;
			if (subscription.IsTrial)
			{
				int num = subscription.ExpirationDate - dataAccess.UTCDateTime;
				// Any negative remainder is shown as -1. For example, expiration 10 and current 15
				// give -5, which becomes -1; zero stays 0.
				num = ((num < 0) ? (-1) : num);
				statusLabel2.Text = StringResources.GetString(320454) + subscription.Category.ToString() + StringResources.GetString(320525) + num.ToString();
			}
			else if (subscription.ExpirationDate == IntConstants.GetFlag(90744))
			{
				// When the expiration equals this fixed flag value, the label shows owner, version
				// and category, with no expiration date or remaining count.
				ToolStripStatusLabel toolStripStatusLabel = statusLabel2;
				string[] obj = new string[7]
				{
					StringResources.GetString(320572),
					subscription.LicenseOwner,
					StringResources.GetString(320603),
					Assembly.GetExecutingAssembly().GetName().Version.ToString(),
					StringResources.GetString(320684),
					subscription.Category.ToString(),
					StringResources.GetString(320723)
				};
				toolStripStatusLabel.Text = string.Concat(obj);
			}
			else
			{
				// Uses the same clamp as the trial branch. This label also includes the expiration
				// date.
				int num2 = subscription.ExpirationDate - dataAccess.UTCDateTime;
				num2 = ((num2 < 0) ? (-1) : num2);
				ToolStripStatusLabel toolStripStatusLabel2 = statusLabel2;
				string[] obj2 = new string[10]
				{
					StringResources.GetString(320572),
					subscription.LicenseOwner,
					StringResources.GetString(320788),
					subscription.ExpirationDate.ToString(),
					StringResources.GetString(320827),
					Assembly.GetExecutingAssembly().GetName().Version.ToString(),
					StringResources.GetString(320852),
					subscription.Category.ToString(),
					StringResources.GetString(320525),
					num2.ToString()
				};
				toolStripStatusLabel2.Text = string.Concat(obj2);
			}
		}
		// Runs after the dialog is disposed. FeaturesEnabled is then recomputed so it uses
		// whatever isLicensed and subscription hold after this call.
		CheckLicense();
		FeaturesEnabled = isLicensed && subscription.IsActive;
	}

	private void OpenOptions(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		foreach (Form openForm in Application.OpenForms)
		{
			if (openForm.GetType() == typeof(OptionsForm))
			{
				openForm.Focus();
				return;
			}
		}
		OptionsForm optionsForm = new OptionsForm("0:02");
		// The switches are wired to main-form handlers before the form is shown, so toggling a
		// setting updates the main form immediately.
		optionsForm.switchButtonSecurity.ValueChanged += HandleSettingSwitchToggled;
		optionsForm.switchButtonComplexManufacturing.ValueChanged += RefreshRibbonState;
		optionsForm.switchButtonNFA.ValueChanged += OnRefreshClick;
		optionsForm.switchButtonStateWait.ValueChanged += SaveSwitchSettingAndRefresh;
		optionsForm.switchButtonQuickBooks.ValueChanged += OnRefreshClick2;
		optionsForm.MdiParent = this;
		optionsForm.WindowState = FormWindowState.Maximized;
		// The closing handler is attached before Show, so it runs on any close of this options
		// instance.
		optionsForm.FormClosing += SaveStateOnClose;
		optionsForm.Show();
		optionsForm.BringToFront();
		applicationButton.Enabled = false;
	}
}
