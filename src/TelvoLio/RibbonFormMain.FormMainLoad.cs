/*
 * Runs when the main ribbon form loads. It keeps each MDI client area's back colour pinned to the
 * saved MDI colour. When the database is available, it fills the version and licence labels from
 * the licence's public attributes and refreshes the dashboard counts. Startup steps run only when
 * RunStartupProcedures is set, and any exception during load is swallowed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using LogicNP.CryptoLicensing;

using TelvoLio.Security;
using TelvoLio.Utilities;
using TelvoLio.Utility;
using TelvoLio.Properties;
using TelvoLio.Seller;
using TelvoLio.Admin;


namespace TelvoLio
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
		private void Form_main_Load(object sender, EventArgs e)
		{
			try
			{
				ShowMonthCalendarItems.aL_Booking_All_ClearFFPEItems();
				IEnumerator enumerator = this.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						try
						{
							// Child controls that are not MdiClient fail this cast and are skipped
							// by the empty catch, so only MDI client areas get the handler.
							MdiClient mdiClient = (MdiClient) enumerator.Current;
							Control control = (Control) mdiClient;
							// Any later change to the client's back colour is pushed back to
							// Settings.Default.MDIColor.
							control.BackColorChanged += delegate(object _param1, EventArgs _param2)
							{
								mdiClient.BackColor = Settings.Default.MDIColor;
							};
						}
						catch (InvalidCastException)
						{
						}
					}
				}
				finally
				{
					// Disposing the enumerator here does the same cleanup a foreach loop would do.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				if (Global.DBOK)
				{
					CryptoLicense telvoLioCryptoLicense = GetTelvoLioCryptoLicense();
					SoftwareInfo2.Text = string.Format("{0}-{1}", Global.IMPLICIT_DASHBOARD_VERSION(), RNG_INTERACT.RandomString(4, ForceUpperCase: true));
					string attribute = telvoLioCryptoLicense.GetAttribute("C#.FFLLicenseVersion", "PublicValues");
					if (string.IsNullOrEmpty(attribute))
					{
						ProgramDescription.Text = string.Format("Licensed for {0} ({1})", telvoLioCryptoLicense.GetAttribute("C#.FFLLicenseeName", "PublicValues"), "C#: UNKNOWN");
					}
					else
					{
						ProgramDescription.Text = string.Format("Licensed for {0} ({1})", telvoLioCryptoLicense.GetAttribute("C#.FFLLicenseeName", "PublicValues"), attribute);
						// Tag is true when the licence's version differs from
						// TELVOLIO_LICENSE_VERSION. It stays unset when the attribute is missing.
						ProgramDescription.Tag = attribute != Global.TELVOLIO_LICENSE_VERSION;
					}
					Global.requestedSetup(Value: true);
					RefreshDashboardCounts();
					if (RunStartupProcedures)
					{
						SyncForm_main_MaximizedState(Convert.ToBoolean(Global.GetTableValue("form_main", "MAXIMIZED")));
						ControlCollapseButtons();
						CollapseLeftPanelRibbon();
						LeftPanelRibbonGroup();
						StartBackupService();
						Global.ImportMEP(Global.Cn, ShowPrompt: false);
					}
				}
				else
				{
					// With no database, only the left panel is collapsed, and setup is flagged as
					// not requested.
					Global.requestedSetup(Value: false);
					CollapseLeftPanelRibbon();
				}
			}
			catch
			{
			}
		}
	}
}
