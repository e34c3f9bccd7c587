/*
 * Shows a welcome form whose panels and menu items appear according to rows fetched from the
 * database for the current user. On load it covers the form with a mask, disables every top-level
 * control, applies the fetched entries and then hooks a key handler. On closing it re-enables
 * those controls and releases the mask. user_id must be set before the form loads, because the
 * query reads it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.License;

namespace TelvoLio.Core.UI
{
	public partial class Welcome : OfficeForm
	{
		public int user_id;

		private Subscription currentSubscription;

		/// <summary>
		/// Created in load and disposed in closing; it is null again once the form has closed.
		/// </summary>
		private FMask loadingMask;

		private IContainer components;

		private PanelEx panelPremium;

		private PanelEx panelLeft;

		private ReflectionLabel labelExpiry;

		private ReflectionLabel labelUserName;

		private PanelEx panelMonthly;

		private ReflectionLabel labelMonthly;

		private PanelEx panelAnnual;

		private ReflectionLabel labelAnnual;

		private ButtonX buttonExit;

		private ButtonItem menuFile;

		private ButtonItem menuHelp;

		private ButtonItem menuTools;

		private PanelEx panelCenter;

		private ReflectionLabel labelPerpetual;

		private PanelEx panelEnterprise;

		private ReflectionLabel labelEnterprise;

		private PanelEx panelReports;

		private ReflectionLabel labelStandard;

		private PanelEx panelAdmin;

		private ReflectionLabel labelBasic;

		private PanelEx panelLite;

		private ReflectionLabel labelLite;

		private PanelEx panelFree;

		private ReflectionLabel labelFree;

		private ImageList imageIcons;

		private PictureBox logoPicture;

		private ButtonItem menuAccount;

		private ButtonX buttonRenew;

		private ButtonItem itemDispositions;

		private ButtonItem itemReports;

		private ButtonItem itemInventory;

		private ButtonItem itemSortedInventory;

		private ReflectionLabel labelStatus;

		private PanelEx panelFooter;

		private ReflectionLabel labelMessage;

		private PanelEx panelMessage;

		private ButtonItem menuExit;

		private ButtonItem menuAbout;

		private ButtonItem menuCheck;

		private ButtonItem menuSync;

		private ButtonItem menuWarning;

		private ButtonX buttonClose;

		private ButtonItem menuHistory;

		private ButtonItem menuReports;

		private ButtonItem menuSettings;

		/// <summary>
		/// Used by the load-time queries; the same name argument is passed again to GetAppIcons.
		/// </summary>
		private readonly DBConnect database = new DBConnect(nameof(Core));

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds one extended window style bit to the base flags. CreateParams is read when
				// the window handle is created, so the style is in place from the first handle.
				createParams.ExStyle |= 131072;
				return createParams;
			}
		}

		public Welcome()
		{
			InitializeComponent();
		}

		private void HandleFormLoad(object sender, EventArgs e)
		{
			loadingMask = new FMask(this);
			loadingMask.Show(this);
			// Only direct children are disabled; nested controls follow their parent's Enabled
			// state.
			foreach (Control control in base.Controls)
			{
				control.Enabled = false;
			}
			ApplyLicenseState();
			// Attached only after the license state is applied, so key handling starts with the
			// panels already set.
			base.KeyDown += HandleAuthorizeKey;
		}

		private void ApplyLicenseState()
		{
			DataTable dataTable = database.GetAppIcons(user_id, nameof(Core));
			// The renew button starts hidden, and nothing in this method shows it again.
			buttonRenew.Visible = false;
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				string text = dataTable.Rows[i].Field<string>("icon_string");
				if (text != null)
				{
					// Each entry is narrowed by its length minus seven, then by one character,
					// before the full string compare. A control is shown only on an exact match,
					// and an unmatched entry changes nothing.
					switch (text.Length - 7)
					{
					case 6:
						switch (text[6])
						{
						case 'j':
							if (text == "frmItems")
							{
								panelPremium.Visible = true;
							}
							break;
						case 'g':
							if (text == "frmBackgrounds")
							{
								panelFree.Visible = true;
							}
							break;
						}
						break;
					case 7:
						switch (text[7])
						{
						case 'a':
							if (text == "frmDocuments")
							{
								panelLeft.Visible = true;
							}
							break;
						case 'd':
							if (text == "frmSales")
							{
								panelAnnual.Visible = true;
								buttonExit.Visible = true;
							}
							break;
						case 'e':
							if (text == "frmTransfers")
							{
								itemDispositions.Visible = true;
							}
							break;
						case 'g':
							if (text == "frm4473_V2")
							{
								panelMessage.Visible = true;
							}
							break;
						}
						break;
					case 2:
						switch (text[2])
						{
						case 's':
							if (text == "frmContacts")
							{
								itemInventory.Visible = true;
							}
							break;
						case 'i':
							if (text == "frmExcel")
							{
								panelFooter.Visible = true;
							}
							break;
						case 'c':
							if (text == "frmDisc")
							{
								itemSortedInventory.Visible = true;
							}
							break;
						}
						break;
					case 3:
						switch (text[3])
						{
						case 'e':
							if (text == "frmBounds")
							{
								panelAdmin.Visible = true;
							}
							break;
						case 'g':
							if (text == "frmPayments")
							{
								panelReports.Visible = true;
								buttonClose.Visible = true;
							}
							break;
						case 'r':
							if (text == "pPro")
							{
								itemReports.Visible = true;
							}
							break;
						}
						break;
					case 5:
						switch (text[5])
						{
						case 'p':
							if (text == "frmRapsheet")
							{
								panelEnterprise.Visible = true;
							}
							break;
						case 'x':
							if (text == "frmExpenses")
							{
								panelCenter.Visible = true;
							}
							break;
						}
						break;
					case 0:
						if (text == "checkItterate")
						{
							panelMonthly.Visible = true;
						}
						break;
					}
				}
				// These menu settings don't depend on the current row and are reapplied on each
				// iteration. With an empty table none of them run, so the menus keep their
				// designer state.
				menuAbout.Enabled = Permissions.AllEnabled();
				menuCheck.Enabled = false;
				try
				{
					if (Globals.SettingsTable.Rows[0].Field<string>("sync_mode").Trim() == "disabled")
					{
						menuSync.Enabled = false;
					}
				}
				catch
				{
					// A missing settings row or a null sync_mode throws here, and the menu is then
					// disabled as if sync were off.
					menuSync.Enabled = false;
				}
				// The warning menu is enabled only when more than one license is counted;
				// otherwise it keeps its designer state.
				if (database.GetLicenseCount() > 1)
				{
					menuWarning.Enabled = true;
				}
				panelLite.Visible = true;
			}
		}

		private void HandleFormClosing(object sender, EventArgs e)
		{
			// The controls disabled during load are restored before the mask is released.
			foreach (Control control in base.Controls)
			{
				control.Enabled = true;
			}
			loadingMask.Dispose();
			loadingMask = null;
			DecideStartupPath();
		}
	}
}
