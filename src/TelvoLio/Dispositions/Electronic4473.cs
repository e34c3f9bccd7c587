using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Classes;
using TelvoLio.Models;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
	public partial class Electronic4473 : UserControl
	{
		private Store_Model store;

		private List<Multiple_Address_Model> multipleAddresses;

		private List<Status_Model> statuses;

		private Status_Model status;

		private BindingSource statusBindingSource;

		private F4473 form4473;

		private List<TempFirearm_Model> TempFirearms;

		private int userId;

		private long runningTotal;

		private int recordNumber;

		private string resultMessage;

		private bool isAlternateMode;

		private int customerId;

		private bool showSecondaryNotice;

		private bool IsDirty;

		private DBConnect connection;

		private DataSet dataSet;

		private IContainer components;

		private System.Windows.Forms.Timer refreshTimer;

		private ContextMenuStrip gridContextMenu;

		private ToolStripMenuItem gridMenuShowItem;

		private ToolStripMenuItem gridMenuHideItem;

		private DataGridViewX ResultsGrid;

		private PanelEx actionPanel;

		private ButtonX submitButton2;

		private ButtonX ActionButton;

		private LabelX dateCaptionLabel;

		private LabelX timeCaptionLabel;

		private DateTimeInput dateInput;

		private TextBoxX firstNameBox;

		private LabelX middleNameLabel;

		private TextBoxX lastNameBox;

		private TextBoxX addressBox;

		private LabelX cityCaptionLabel;

		private LabelX stateCaptionLabel;

		private LabelX zipCaptionLabel;

		private LabelX countyCaptionLabel;

		private LabelX phoneCaptionLabel;

		private TextBoxX cityBox;

		private TextBoxX nameBox;

		private LabelX birthDateLabel;

		private LabelX birthPlaceLabel;

		private DataGridViewX firearmsGrid;

		private TextBoxX outputBox;

		private ContextMenuStrip firearmsContextMenu;

		private ToolStripMenuItem deleteMenuItem;

		private ToolStripMenuItem editMenuItem;

		private TextBoxX phoneBox;

		private TextBoxX manufacturerBox;

		private TextBoxX emailBox;

		private TextBoxX birthDateBox;

		private CheckBoxX printCheckBox;

		private LabelX certifyLabel;

		private TableLayoutPanel mainLayoutPanel;

		private Panel leftPanel;

		private Panel rightPanel;

		private Panel bottomPanel;

		private TelvoLio.Controls.TextBoxBase firstSignatureBox;

		private TelvoLio.Controls.TextBoxBase secondFieldBox;

		private TelvoLio.Controls.TextBoxBase buyerBox;

		private TelvoLio.Controls.TextBoxBase fourthSignatureBox;

		private Panel signaturePanel;

		private ToolStripSeparator gridMenuSeparator;

		private ToolStripMenuItem attachMenuItem;

		private ButtonX submitButton;

		private ButtonX cancelButton;

		private ToolStripMenuItem detachMenuItem;

		private DataGridViewTextBoxColumn gridColumn1;

		private DataGridViewTextBoxColumn gridColumn2;

		private DataGridViewTextBoxColumn gridColumn3;

		private DataGridViewTextBoxColumn gridColumn4;

		private DataGridViewTextBoxColumn gridColumn5;

		private DataGridViewTextBoxColumn gridColumn6;

		private DataGridViewTextBoxColumn gridColumn7;

		private DataGridViewTextBoxColumn gridColumn8;

		private DataGridViewTextBoxColumn gridColumn9;

		private DataGridViewTextBoxColumn gridColumn10;

		private DataGridViewTextBoxColumn gridColumn11;

		private DataGridViewTextBoxColumn gridColumn12;

		private DataGridViewTextBoxColumn gridColumn13;

		private DataGridViewTextBoxColumn gridColumn14;

		private DataGridViewTextBoxColumn gridColumn15;

		private DataGridViewTextBoxColumn gridColumn16;

		private DataGridViewTextBoxColumn gridColumn17;

		private DataGridViewTextBoxColumn gridColumn18;

		private DataGridViewTextBoxColumn gridColumn19;

		private DataGridViewTextBoxColumn gridColumn20;

		private DataGridViewTextBoxColumn gridColumn21;

		private DataGridViewTextBoxColumn gridColumn22;

		private DataGridViewTextBoxColumn gridColumn23;

		private DataGridViewTextBoxColumn gridColumn24;

		private DataGridViewTextBoxColumn gridColumn25;

		private DataGridViewTextBoxColumn gridColumn26;

		private DataGridViewTextBoxColumn gridColumn27;

		private DataGridViewTextBoxColumn gridColumn28;

		private DataGridViewTextBoxColumn gridColumn29;

		private DataGridViewTextBoxColumn gridColumn30;

		private DataGridViewTextBoxColumn gridColumn31;

		private DataGridViewTextBoxColumn gridColumn32;

		private DataGridViewTextBoxColumn gridColumn33;

		private DataGridViewTextBoxColumn gridColumn34;

		private DataGridViewTextBoxColumn gridColumn35;

		private DataGridViewTextBoxColumn gridColumn36;

		private DataGridViewTextBoxColumn gridColumn37;

		private DataGridViewTextBoxColumn gridColumn38;

		private DataGridViewTextBoxColumn gridColumn39;

		private DataGridViewTextBoxColumn gridColumn40;

		private DataGridViewTextBoxColumn gridColumn41;

		private DataGridViewTextBoxColumn gridColumn42;

		private DataGridViewTextBoxColumn gridColumn43;

		private DataGridViewTextBoxColumn gridColumn44;

		private DataGridViewTextBoxColumn gridColumn45;

		private DataGridViewTextBoxColumn gridColumn46;

		private DataGridViewTextBoxColumn gridColumn47;

		private DataGridViewTextBoxColumn gridColumn48;

		private DataGridViewTextBoxColumn gridColumn49;

		private DataGridViewTextBoxColumn gridColumn50;

		private DataGridViewTextBoxColumn gridColumn51;

		private DataGridViewTextBoxColumn gridColumn52;

		private DataGridViewTextBoxColumn gridColumn53;

		private DataGridViewTextBoxColumn gridColumn54;

		private DataGridViewTextBoxColumn gridColumn55;

		public Electronic4473()
		{
			statusBindingSource = new BindingSource();
			userId = SystemConstant.GetSystemType();
			resultMessage = string.Empty;
			// showSecondaryNotice is true only for admin users, and it is set once when the
			// control is built.
			showSecondaryNotice = SecurityValidationFacade.IsAdmin() == true;
			connection = new DBConnect(ApplicationConstant.GetApplicationName());
			dataSet = new DataSet();
			InitializeComponent();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ClassStyle &= 8;
				return createParams;
			}
		}

		/// <summary>
		/// Loads the single store record and the statuses, then sets the date limits and the print,
		/// submit and cancel controls by role. The grid ends with no row selected.
		/// </summary>
		private void LoadStoreData(object sender, EventArgs e)
		{
			DataAccess dataAccess = new DataAccess();
			// The finally block disposes the DataAccess even when the store load throws.
			try
			{
				store = StoreModelCollection.LoadSingleStore(dataAccess);
			}
			finally
			{
				if (dataAccess != null)
				{
					((IDisposable)dataAccess).Dispose();
				}
			}
			dateInput.Value = DateTime.Now;
			LoadStatuses();
			// MaxDate is set after Value, and both read DateTime.Now. The later Now is never
			// earlier than the value already set, so it stays in range, and no future date can be
			// picked.
			dateInput.MaxDate = DateTime.Now;
			// This comparison chain works out to IsFan(), so the print box starts checked only for
			// that role.
			printCheckBox.Checked = true == SecurityValidationFacade.IsFan() == true;
			// A user who is both IsFan and IsLawEnforcement cannot uncheck printing.
			if (true == SecurityValidationFacade.IsFan() && true == SecurityValidationFacade.IsLawEnforcement())
			{
				printCheckBox.Enabled = false;
			}
			// IsFan users cannot submit or cancel from this screen.
			if (true == SecurityValidationFacade.IsFan())
			{
				cancelButton.Enabled = false;
				submitButton.Enabled = false;
			}
			ResultsGrid.ClearSelection();
		}

		private void LoadStatuses()
		{
			DataAccess dataAccess = new DataAccess();
			// The DataAccess is disposed even if LoadStatus throws. In that case statuses keeps
			// its previous value and the grid is not rebound.
			try
			{
				statuses = StatusModelCollection.LoadStatus(dataAccess, 0);
			}
			finally
			{
				if (dataAccess != null)
				{
					((IDisposable)dataAccess).Dispose();
				}
			}
			// Statuses go in as a DataTable because sorting a bound DataGridView needs a source
			// that supports sorting, and a plain List does not.
			statusBindingSource.DataSource = ListToDataTable.ToDataTable(statuses);
			ResultsGrid.DataSource = statusBindingSource;
			ResultsGrid.ClearSelection();
			// Search is turned on for the four boxes only when there are at least two statuses.
			// With zero or one status all four are turned off.
			if (statusBindingSource.Count > 1)
			{
				firstSignatureBox.IsSearchEnabled = true;
				fourthSignatureBox.IsSearchEnabled = true;
				buyerBox.IsSearchEnabled = true;
				secondFieldBox.IsSearchEnabled = true;
			}
			else
			{
				firstSignatureBox.IsSearchEnabled = false;
				fourthSignatureBox.IsSearchEnabled = false;
				buyerBox.IsSearchEnabled = false;
				secondFieldBox.IsSearchEnabled = false;
			}
		}

		/// <summary>
		/// Reloads the status grid, then restores the selected row and the sort direction. Any
		/// exception ends the refresh without a message.
		/// </summary>
		private void SortStatusGrid(object sender, EventArgs e)
		{
			// The grid is not reloaded while IsDirty is set.
			if (IsDirty)
			{
				return;
			}
			if (Application.OpenForms[""] != null)
			{
				return;
			}
			try
			{
				System.Windows.Forms.SortOrder sortOrder = System.Windows.Forms.SortOrder.Descending;
				switch (ResultsGrid.SortOrder)
				{
				case System.Windows.Forms.SortOrder.None:
					sortOrder = System.Windows.Forms.SortOrder.None;
					break;
				case System.Windows.Forms.SortOrder.Ascending:
					sortOrder = System.Windows.Forms.SortOrder.Ascending;
					ResultsGrid.Sort(ResultsGrid.SortedColumn, ListSortDirection.Ascending);
					break;
				case System.Windows.Forms.SortOrder.Descending:
					sortOrder = System.Windows.Forms.SortOrder.Descending;
					ResultsGrid.Sort(ResultsGrid.SortedColumn, ListSortDirection.Descending);
					break;
				}
				LoadStatuses();
				if (customerId > 0)
				{
					try
					{
						// customerId is used as a row index into the reloaded grid. If that row no
						// longer exists, the indexer throws, and the catch resets customerId to 0
						// so later refreshes stop trying to restore it.
						ResultsGrid.CurrentCell = ResultsGrid.Rows[customerId].Cells[""];
					}
					catch
					{
						customerId = 0;
						ResultsGrid.ClearSelection();
					}
				}
				else
				{
					ResultsGrid.ClearSelection();
				}
				// sortOrder holds the direction set by the first switch. It is applied again here
				// because LoadStatuses has just given the grid new data.
				switch (sortOrder)
				{
				case System.Windows.Forms.SortOrder.Ascending:
					ResultsGrid.Sort(ResultsGrid.SortedColumn, ListSortDirection.Ascending);
					break;
				case System.Windows.Forms.SortOrder.Descending:
					ResultsGrid.Sort(ResultsGrid.SortedColumn, ListSortDirection.Descending);
					break;
				case System.Windows.Forms.SortOrder.None:
					break;
				}
			}
			catch
			{
			}
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, "Help.chm");
		}
	}
}
