using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TelvoLio.Controls;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace TelvoLio.GALVINO
{
	public partial class NICSForm : OfficeForm
	{
		private long alertCount;

		private DataAccess dataAccess = new DataAccess();

		private int maxRecordCount = PdfExport.ResourceBlob.ReadInt32(35484);

		private int detailSelectedRow = PdfExport.ResourceBlob.ReadInt32(35488);

		private List<Status_Model> statuses;

		private Form4473 currentForm;

		private List<NICSiFrame_Model> iFrames = new List<NICSiFrame_Model>();

		private List<NICSHtml_Model> htmlModels = new List<NICSHtml_Model>();

		private IContainer components;

		private NavigationPane navigationPane;

		private NavigationPanePanel navigationPanePanel;

		private ButtonItem navigationButton;

		private DevComponents.DotNetBar.Controls.DataGridViewX dataGrid;

		private ContextMenuStrip statusGridMenu;

		private ToolStripMenuItem menuEditFirearm;

		private ToolStripMenuItem menuDeleteFirearm;

		private ToolStripMenuItem menuViewDetails;

		private ToolStripSeparator statusMenuSeparator1;

		private ToolStripMenuItem menuExportCsv;

		private System.Windows.Forms.Timer dismissTimer;

		private ToolStripSeparator statusMenuSeparator2;

		private ToolStripMenuItem menuPrintForm;

		private ToolStripMenuItem menuPrintAll;

		private ToolStripMenuItem statusMenuHide;

		private ToolStripMenuItem menuSendAlert;

		private TableLayoutPanel statusLayout;

		private DataGridViewTextBoxColumn statusGridColumn1;

		private DataGridViewTextBoxColumn statusGridColumn2;

		private DataGridViewTextBoxColumn statusGridColumn3;

		private DataGridViewTextBoxColumn statusGridColumn4;

		private DataGridViewTextBoxColumn statusGridColumn5;

		private ContextMenuStrip gridContextMenu;

		private ToolStripMenuItem gridMenuItem1;

		private ToolStripMenuItem gridMenuItem2;

		private ToolStripMenuItem gridMenuItem3;

		private ToolStripMenuItem gridMenuItem4;

		private ToolStripSeparator gridMenuSeparator1;

		private ToolStripMenuItem gridMenuItem5;

		private ToolStripSeparator gridMenuSeparator2;

		private ToolStripMenuItem gridMenuItem6;

		private ToolStripMenuItem gridMenuItem7;

		private DataGridViewTextBoxColumn detailColumn1;

		private DataGridViewTextBoxColumn detailColumn2;

		private DataGridViewTextBoxColumn detailColumn3;

		private DataGridViewTextBoxColumn detailColumn4;

		private DataGridViewTextBoxColumn detailColumn5;

		private DataGridViewTextBoxColumn detailColumn6;

		private DataGridViewTextBoxColumn detailColumn7;

		private DataGridViewTextBoxColumn detailColumn8;

		private DataGridViewTextBoxColumn detailColumn9;

		private DataGridViewTextBoxColumn detailColumn10;

		private DataGridViewTextBoxColumn detailColumn11;

		private DataGridViewTextBoxColumn detailColumn12;

		private DataGridViewTextBoxColumn detailColumn13;

		private DataGridViewTextBoxColumn detailColumn14;

		private DataGridViewTextBoxColumn detailColumn15;

		private DataGridViewTextBoxColumn detailColumn16;

		private DataGridViewTextBoxColumn detailColumn17;

		private DataGridViewTextBoxColumn detailColumn18;

		private DataGridViewTextBoxColumn detailColumn19;

		private DataGridViewTextBoxColumn detailColumn20;

		private DataGridViewTextBoxColumn detailColumn21;

		private DevComponents.DotNetBar.Controls.DataGridViewX detailGrid;

		private TimerControl refreshControl;

		private TableLayoutPanel layoutPanel;

		private WebView2 primaryWebView;

		private ToolStripMenuItem menuSaveStatus;

		private DataGridViewTextBoxColumn historyColumn1;

		private DataGridViewTextBoxColumn historyColumn2;

		private DataGridViewTextBoxColumn historyColumn3;

		private DataGridViewTextBoxColumn historyColumn4;

		private DataGridViewTextBoxColumn historyColumn5;

		private DataGridViewTextBoxColumn historyColumn6;

		private DataGridViewTextBoxColumn historyColumn7;

		private DataGridViewTextBoxColumn historyColumn8;

		private DataGridViewTextBoxColumn historyColumn9;

		private DataGridViewTextBoxColumn historyColumn10;

		private DataGridViewTextBoxColumn historyColumn11;

		private DataGridViewTextBoxColumn historyColumn12;

		private DataGridViewTextBoxColumn historyColumn13;

		private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn detailCheckColumn1;

		private DataGridViewTextBoxColumn summaryColumn1;

		private DataGridViewTextBoxColumn summaryColumn2;

		private DataGridViewTextBoxColumn summaryColumn3;

		private DataGridViewTextBoxColumn summaryColumn4;

		private DataGridViewTextBoxColumn summaryColumn5;

		private DataGridViewTextBoxColumn summaryColumn6;

		private DataGridViewTextBoxColumn summaryColumn7;

		private DataGridViewTextBoxColumn summaryColumn8;

		private DataGridViewTextBoxColumn summaryColumn9;

		private DataGridViewTextBoxColumn summaryColumn10;

		private DataGridViewTextBoxColumn summaryColumn11;

		private DataGridViewTextBoxColumn summaryColumn12;

		private DataGridViewTextBoxColumn summaryColumn13;

		private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn detailCheckColumn2;

		private WebView2 secondaryWebView;

		private ButtonX actionButton;

		public NICSForm(int user_id)
		{
			InitializeComponent();
			PdfExport.SingletonHolder66.Invoke(refreshControl, user_id);
			PdfExport.InstanceHolder102.InvokeStatic(user_id);
			LoadDataAsync();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			DownloadResources();
			RefreshStatusGrids();
			string text = PdfExport.SharedHolder083.Invoke(dataAccess, PdfExport.SingletonHolder210.InvokeStatic(), PdfExport.StringTable.Get(38526));
			if (!PdfExport.InstanceHolder0872.InvokeStatic(text))
			{
				PdfExport.SelfHolder090.Invoke(refreshControl, PdfExport.InstanceHolder0572.InvokeStatic(text));
				PdfExport.SingletonHolder762.Invoke(refreshControl);
			}
			PdfExport.SelfHolder045.Invoke(dismissTimer);
		}

		private void ConfigureGrids(object sender, EventArgs e)
		{
			PdfExport.InstanceHolder079.Invoke(PdfExport.InstanceHolder0152.Invoke(PdfExport.InstanceHolder1372.Invoke(layoutPanel), PdfExport.ResourceBlob.ReadInt32(28868)), PdfExport.ResourceBlob.ReadSingle(28872));
			PdfExport.SingletonHolder86.Invoke(dataGrid);
			PdfExport.SingletonHolder86.Invoke(detailGrid);
		}

		private void RefreshStatusGrids()
		{
			try
			{
				statuses = PdfExport.SingletonHolder6.Invoke(dataAccess, PdfExport.ResourceBlob.ReadInt32(28876));
				List<Status_Model> list = PdfExport.StatusListFactory.InvokeStatic();
				for (int num = PdfExport.Sentinel073.Invoke(statuses) - PdfExport.ResourceBlob.ReadInt32(28880); num >= PdfExport.ResourceBlob.ReadInt32(28888); num -= PdfExport.ResourceBlob.ReadInt32(28884))
				{
					if (!PdfExport.InstanceHolder0872.InvokeStatic(PdfExport.SingletonHolder310.Invoke(PdfExport.InstanceHolder0103.Invoke(statuses, num))) && PdfExport.Sentinel026.InvokeStatic(PdfExport.InstanceHolder1043.Invoke(PdfExport.SingletonHolder310.Invoke(PdfExport.InstanceHolder0103.Invoke(statuses, num))), PdfExport.StringTable.Get(38720)))
					{
						PdfExport.InstanceHolder1382.Invoke(list, PdfExport.InstanceHolder0103.Invoke(statuses, num));
						PdfExport.InstanceHolder0263.Invoke(statuses, num);
					}
				}
				PdfExport.GridBinder.Invoke(dataGrid, TelvoLio.Classes.ListToDataTable.ToDataTable(statuses));
				PdfExport.GridBinder.Invoke(detailGrid, TelvoLio.Classes.ListToDataTable.ToDataTable(list));
			}
			catch
			{
			}
		}

		public string RemoveWhitespace(string str)
		{
			return PdfExport.Sentinel093.InvokeStatic("", PdfExport.SingletonHolder78.Invoke(str, null, (StringSplitOptions)PdfExport.ResourceBlob.ReadInt32(28892)));
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			WebHelp.HelpForm helpForm = PdfExport.InstanceHolder020.InvokeStatic();
			IEnumerator enumerator = PdfExport.InstanceHolder1152.Invoke(PdfExport.SingletonHolder51.InvokeStatic());
			try
			{
				while (PdfExport.InstanceHolder0283.Invoke(enumerator))
				{
					Form form = (Form)PdfExport.EnumeratorCurrent.Invoke(enumerator);
					if (PdfExport.Sentinel026.InvokeStatic(PdfExport.SharedHolder062.Invoke(form), PdfExport.StringTable.Get(38535)))
					{
						helpForm = form as WebHelp.HelpForm;
						break;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					PdfExport.Sentinel060.Invoke(enumerator as IDisposable);
				}
			}
			PdfExport.InstanceHolder0353.Invoke(helpForm, PdfExport.StringTable.Get(38580));
			PdfExport.InstanceHolder0762.Invoke(helpForm);
			PdfExport.Sentinel098.Invoke(helpForm, (FormWindowState)PdfExport.ResourceBlob.ReadInt32(28896));
			PdfExport.SharedHolder037.Invoke(helpForm);
			bool num = PdfExport.SingletonHolder64.Invoke(helpForm);
			PdfExport.InstanceHolder0942.Invoke(helpForm);
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			PdfExport.InstanceHolder0702.Invoke(primaryWebView);
		}

		private void OnClosingCheck(object sender, CancelEventArgs e)
		{
			if (PdfExport.InstanceHolder0033.Invoke(PdfExport.SelfHolder062.Invoke(dataGrid)) == 0)
			{
				alertCount += PdfExport.ResourceBlob.ReadInt32(28900);
				PdfExport.SelfHolder051.Invoke(PdfExport.InstanceHolder128.InvokeStatic(PdfExport.StringTable.Get(38735), alertCount, PdfExport.ResourceBlob.ReadInt32(28904), PdfExport.ResourceBlob.ReadInt32(28908), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)PdfExport.ResourceBlob.ReadInt32(28912), (DevComponents.DotNetBar.Controls.eAlertPosition)PdfExport.ResourceBlob.ReadInt32(28916)));
				PdfExport.SelfHolder058.Invoke(e, PdfExport.ResourceBlob.ReadInt32(28920) != 0);
			}
			else
			{
				PdfExport.SingletonHolder1110.Invoke(dismissTimer);
			}
		}

		private void OnMenuDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			PdfExport.SelfHolder045.Invoke(dismissTimer);
		}
	}
}
