/*
 * Windows Forms dialog that prepares a bill from the tables passed to its constructor and from
 * tables loaded through dbConnection. LoadBillData is the entry point. It loads the lookup tables,
 * then ResolveVendor finds the vendor id through DbConnection, falling back to an AddQBVendor
 * dialog. Next it passes over billTable and itemsTable, runs SyncBills, shows the reference number
 * and ends with UpdateTotals. UpdateTotals writes the detail total, the summary total and their
 * combined total. LoadTables must run before ResolveVendor, because the vendor dialog is built
 * from VendorTable and VendorSource.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Core;
using TelvoLio.QBVendor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBAcquire
{
	public partial class QBBill : OfficeForm
	{
		private Dictionary<string, DataTable> tableCache = new Dictionary<string, DataTable>();

		/// <summary>
		/// Loaded by LoadTables and later handed to the AddQBVendor dialog, so it must be filled
		/// before ResolveVendor runs.
		/// </summary>
		private DataTable VendorTable;

		/// <summary>
		/// Loaded from dbConnection in LoadTables and walked row by row in LoadBillData. It is
		/// distinct from BillTable, which comes from the constructor.
		/// </summary>
		private DataTable billTable;

		/// <summary>
		/// Loaded in LoadTables; LoadBillData looks each of its rows up in itemColumn.
		/// </summary>
		private DataTable itemsTable;

		/// <summary>
		/// The constructor's first table; here it is used only to build the AddQBVendor dialog.
		/// </summary>
		private DataTable BillTable;

		private DataTable billTable2;

		/// <summary>
		/// Loaded in LoadTables and given one extra row by AddTableRow before it reaches the
		/// AddQBVendor dialog.
		/// </summary>
		private DataTable VendorSource;

		private DataTable classesTable;

		private string referenceNumber;

		private int itemRowCount;

		private int RemainingRows;

		private int selectedComboIndex;

		private int SelectedRowIndex;

		/// <summary>
		/// Record id from the constructor; it keys both the DbConnection vendor lookup and the
		/// AddQBVendor dialog.
		/// </summary>
		private int RecordId;

		private string companyFilePath;

		private string qbAccountName;

		private string password;

		private string appName;

		private string appId;

		private string connectionMode;

		/// <summary>
		/// Set by ResolveVendor, either from the DbConnection lookup or from the id the AddQBVendor
		/// dialog returns.
		/// </summary>
		public string qbVendorID;

		/// <summary>
		/// Assigned on every ResolveVendor path except the one where the dialog reports a new
		/// vendor, which leaves it unchanged.
		/// </summary>
		public bool genBill;

		public bool qbSuccess;

		/// <summary>
		/// Copied from the dialog's qbVendorAdded flag whenever ResolveVendor has to open
		/// AddQBVendor.
		/// </summary>
		public bool recacheQBVendors;

		public bool recacheQBItems;

		private bool isInitialized;

		private Singletons.QuickBooksGateway qbService = new Singletons.QuickBooksGateway();

		private IContainer components;

		private TableLayoutPanel mainLayoutPanel;

		private SuperTabItem detailsTab;

		private SuperTooltip superTooltip;

		private SuperTabControlPanel detailsTabPanel;

		private SuperTabItem summaryTab;

		/// <summary>
		/// The two connections are built from different resource strings and their names differ
		/// only by case. DbConnection serves the vendor-id lookup in ResolveVendor, while
		/// dbConnection feeds every table load in LoadTables.
		/// </summary>
		private DBConnect DbConnection = new DBConnect(Singletons.StringResources.GetString(16745));

		private DBConnect dbConnection = new DBConnect(Singletons.StringResources.GetString(52925));

		private string errorMessage = string.Empty;

		private string footerText = string.Empty;

		private LabelX vendorLabel;

		private LabelX referenceLabel;

		private SuperTabControlPanel summaryTabPanel;

		private SuperTabControl billTabControl;

		private DataGridViewX summaryGrid;

		private PanelEx bottomPanel;

		private TextBoxX totalTextBox;

		private TextBoxX refNumberTextBox;

		private DateTimeInput BillDateInput;

		private DateTimeInput DueDateInput;

		private TextBoxX memoTextBox;

		private RichTextBoxEx MemoBox;

		private LabelX accountLabel;

		private LabelX dateLabel;

		private LabelX dueDateLabel;

		private LabelX memoLabel;

		private LabelX notesLabel;

		private LabelX termsLabel;

		private LabelX classLabel;

		private LabelX itemLabel;

		private LabelX totalLabel;

		private DataGridViewX billGrid;

		private ContextMenuStrip gridContextMenu;

		private ToolStripMenuItem removeRowMenuItem;

		private ContextMenuStrip summaryContextMenu;

		private ToolStripMenuItem removeItemMenuItem;

		private TableLayoutPanel buttonLayoutPanel;

		private ButtonX saveButton;

		private ButtonX cancelButton;

		private ComboBoxEx TermsCombo;

		public TextBoxX textBoxXVendor;

		private DataGridViewComboBoxExColumn accountColumn;

		private DataGridViewTextBoxColumn lineNumberColumn;

		private DataGridViewTextBoxColumn quantityColumn;

		private DataGridViewTextBoxColumn unitPriceColumn;

		private DataGridViewTextBoxColumn amountColumn;

		private DataGridViewTextBoxColumn taxColumn;

		private DataGridViewTextBoxColumn discountColumn;

		private DataGridViewTextBoxColumn descriptionColumn;

		private DataGridViewTextBoxColumn dateColumn;

		private DataGridViewTextBoxColumn pricePerUnitColumn;

		private DataGridViewTextBoxColumn serialColumn;

		private DataGridViewTextBoxColumn totalColumn;

		private DataGridViewTextBoxColumn lotColumn;

		private TextBoxX amountTextBox;

		private DataGridViewComboBoxExColumn itemColumn;

		private DataGridViewTextBoxColumn memoColumn;

		private DataGridViewTextBoxColumn sourceColumn;

		private TableLayoutPanel contentLayoutPanel;

		private CircularProgress loadingIndicator;

		private BackgroundWorker loadWorker;

		private TableLayoutPanel footerLayoutPanel;

		private LabelX statusLabel;

		/// <summary>
		/// Only stores its arguments and builds the controls. No data is queried until LoadBillData
		/// runs, and that method reads referenceNumber and RecordId from these fields.
		/// </summary>
		public QBBill(DataTable vendor, DataTable firearms, string refNumber, int vendor_id)
		{
			BillTable = vendor;
			billTable2 = firearms;
			referenceNumber = refNumber;
			RecordId = vendor_id;
			InitializeComponent();
			Singletons.SingletonHolder051.Invoke(this, Singletons.SingletonHolder41.Invoke(this));
		}
		private void LoadBillData(object sender, EventArgs e)
		{
			// Order matters: ResolveVendor passes VendorTable and VendorSource to the vendor
			// dialog, so the tables have to be loaded first.
			LoadTables();
			ResolveVendor();
			// Pass over billTable's rows. Only rows whose value in the shared column is non-empty
			// are looked up in accountColumn.
			if (Singletons.InstanceHolder0183.Invoke(Singletons.InstanceHolder113.Invoke(billTable)) > Singletons.IntConstants.GetIndex(42936))
			{
				int row = Singletons.IntConstants.GetIndex(42940);
				while (row < Singletons.InstanceHolder0183.Invoke(Singletons.InstanceHolder113.Invoke(billTable)))
				{
					if (!Singletons.SlotHolder013.IsEmpty(Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(Singletons.InstanceHolder026.Invoke(Singletons.InstanceHolder113.Invoke(billTable), row), Singletons.SingletonHolder31.Invoke()))))
					{
						int accountIndex = Singletons.ColumnIndexFinder.Invoke(Singletons.SlotHolder018.Invoke(accountColumn), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(Singletons.InstanceHolder026.Invoke(Singletons.InstanceHolder113.Invoke(billTable), row), Singletons.SingletonHolder31.Invoke())));
					}
					row += Singletons.IntConstants.GetIndex(42944);
				}
			}
			// The same kind of pass over itemsTable, looking each row's value up in itemColumn
			// with no empty check.
			if (Singletons.InstanceHolder0183.Invoke(Singletons.InstanceHolder113.Invoke(itemsTable)) > Singletons.IntConstants.GetIndex(42948))
			{
				int row = Singletons.IntConstants.GetIndex(42952);
				while (row < Singletons.InstanceHolder0183.Invoke(Singletons.InstanceHolder113.Invoke(itemsTable)))
				{
					int itemIndex = Singletons.ColumnIndexFinder.Invoke(Singletons.SlotHolder018.Invoke(itemColumn), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(Singletons.InstanceHolder026.Invoke(Singletons.InstanceHolder113.Invoke(itemsTable), row), Singletons.StringResources.GetString(58966))));
					row += Singletons.IntConstants.GetIndex(42956);
				}
			}
			// UpdateTotals comes last so the totals are computed from the grids after SyncBills
			// has run.
			SyncBills();
			Singletons.InstanceHolder0543.SetRtf(refNumberTextBox, referenceNumber);
			UpdateTotals();
		}
		private void WireGridEvents(object sender, EventArgs e)
		{
			// Attaches the detail-grid and summary-grid cell handlers through the same helper.
			Singletons.InstanceHolder057.Invoke(billGrid, new DataGridViewCellEventHandler(OnDetailCellEdited));
			Singletons.InstanceHolder057.Invoke(summaryGrid, new DataGridViewCellEventHandler(OnSummaryCellClick));
		}
		private void LoadTables()
		{
			// Every load goes through the same helper with the same argument shape. VendorTable
			// and billTable each get one further call right after loading.
			VendorTable = Singletons.InstanceHolder0723.Invoke(dbConnection, Singletons.StringResources.GetString(48140), Singletons.IntConstants.GetIndex(42960), Singletons.IntConstants.GetIndex(42964), "", "", "", Singletons.IntConstants.GetIndex(42968) != 0);
			Singletons.SlotHolder114.Invoke(VendorTable, Singletons.IntConstants.GetIndex(42972) != 0);
			billTable = Singletons.InstanceHolder0723.Invoke(dbConnection, Singletons.InstanceHolder0082.Create(Singletons.StringResources.GetString(57192), Singletons.SingletonHolder31.Invoke()), Singletons.IntConstants.GetIndex(42976), Singletons.IntConstants.GetIndex(42980), "", "", "", Singletons.IntConstants.GetIndex(42984) != 0);
			Singletons.SlotHolder114.Invoke(billTable, Singletons.IntConstants.GetIndex(42988) != 0);
			itemsTable = Singletons.InstanceHolder0723.Invoke(dbConnection, Singletons.StringResources.GetString(48059), Singletons.IntConstants.GetIndex(42992), Singletons.IntConstants.GetIndex(42996), "", "", "", Singletons.IntConstants.GetIndex(43000) != 0);
			VendorSource = Singletons.InstanceHolder0723.Invoke(dbConnection, Singletons.StringResources.GetString(75122), Singletons.IntConstants.GetIndex(43004), Singletons.IntConstants.GetIndex(43008), "", "", "", Singletons.IntConstants.GetIndex(43012) != 0);
			// VendorSource is the only table given an extra row, through AddTableRow.
			AddTableRow(VendorSource);
			classesTable = Singletons.InstanceHolder0723.Invoke(dbConnection, Singletons.StringResources.GetString(63331), Singletons.IntConstants.GetIndex(43016), Singletons.IntConstants.GetIndex(43020), "", "", "", Singletons.IntConstants.GetIndex(43024) != 0);
		}
		/// <summary>
		/// Gets a new DataRow from dt and inserts it into dt's rows at a position taken from a
		/// stored constant. It then makes one more call on dt.
		/// </summary>
		private void AddTableRow(DataTable dt)
		{
			DataRow r = Singletons.SlotHolder133.Invoke(dt);
			Singletons.SingletonHolder056.Invoke(Singletons.InstanceHolder113.Invoke(dt), r, Singletons.IntConstants.GetIndex(43028));
			Singletons.SingletonHolder1032.Invoke(dt);
		}
		private void OnHelpRequested(object sender, HelpEventArgs e)
		{
			Singletons.EventSink.Invoke(Singletons.SingletonHolder121.Invoke(this));
		}
		/// <summary>
		/// Sums one parsed column over every billGrid row and another over every summaryGrid row.
		/// Each sum is formatted with the same currency format string into the detailsTab and
		/// summaryTab text, and totalTextBox gets their combined sum. Example: detail amounts 10
		/// and 5.5 with one summary amount of 4 give tab values 15.5 and 4 and a total of 19.5.
		/// </summary>
		private void UpdateTotals()
		{
			double detailTotal = Singletons.IntConstants.GetDouble(43032);
			double summaryTotal = Singletons.IntConstants.GetDouble(43040);
			try
			{
				// Hand-written foreach: the finally block releases the enumerator when it is
				// IDisposable, even if a parse throws partway through.
				IEnumerator enumerator = Singletons.InstanceHolder0142.Invoke(Singletons.SingletonHolder1292.Invoke(billGrid));
				IDisposable disposable;
				try
				{
					while (Singletons.InstanceHolder135.Invoke(enumerator))
					{
						DataGridViewRow detailRow = (DataGridViewRow)Singletons.InstanceHolder0253.Invoke(enumerator);
						detailTotal += Singletons.SlotHolder087.Parse(Singletons.SingletonHolder068.Invoke(Singletons.SingletonHolder13.Invoke(Singletons.SingletonHolder018.Invoke(detailRow), Singletons.StringResources.GetString(60052))));
					}
				}
				finally
				{
					disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						Singletons.InstanceHolder124.Invoke(disposable);
					}
				}
				enumerator = Singletons.InstanceHolder0142.Invoke(Singletons.SingletonHolder1292.Invoke(summaryGrid));
				try
				{
					while (Singletons.InstanceHolder135.Invoke(enumerator))
					{
						DataGridViewRow summaryRow = (DataGridViewRow)Singletons.InstanceHolder0253.Invoke(enumerator);
						summaryTotal += Singletons.SlotHolder087.Parse(Singletons.SingletonHolder068.Invoke(Singletons.SingletonHolder13.Invoke(Singletons.SingletonHolder018.Invoke(summaryRow), Singletons.StringResources.GetString(75213))));
					}
				}
				finally
				{
					disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						Singletons.InstanceHolder124.Invoke(disposable);
					}
				}
				// Nothing is displayed until both loops finish. An exception in either loop falls
				// to the empty catch and leaves the previous tab text and total as they were.
				Singletons.SingletonHolder46.Invoke(detailsTab, Singletons.InstanceHolder0082.Create(Singletons.StringResources.GetString(75240), Singletons.InstanceHolder1373.Invoke(Singletons.CurrencyFormatter.Invoke(), Singletons.StringResources.GetString(54164), detailTotal)));
				Singletons.SingletonHolder46.Invoke(summaryTab, Singletons.InstanceHolder0082.Create(Singletons.StringResources.GetString(75261), Singletons.InstanceHolder1373.Invoke(Singletons.CurrencyFormatter.Invoke(), Singletons.StringResources.GetString(54164), summaryTotal)));
				Singletons.InstanceHolder0543.SetRtf(totalTextBox, Singletons.InstanceHolder1373.Invoke(Singletons.CurrencyFormatter.Invoke(), Singletons.StringResources.GetString(54164), detailTotal + summaryTotal));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Starts by looking up the stored vendor id for RecordId on DbConnection.
		/// </summary>
		private void ResolveVendor()
		{
			qbVendorID = Singletons.SlotHolder021.Invoke(DbConnection, RecordId);
			if (!Singletons.SlotHolder013.IsEmpty(qbVendorID))
			{
				// A match with the resource string takes the helper call on the form; any other
				// stored id runs loadClass. The return after either branch skips the dialog.
				if (Singletons.SingletonHolder005.Invoke(qbVendorID, Singletons.StringResources.GetString(16767)))
				{
					genBill = (Singletons.IntConstants.GetIndex(43048) != 0);
					Singletons.SlotHolder074.Invoke(this);
				}
				else
				{
					genBill = (Singletons.IntConstants.GetIndex(43052) != 0);
					loadClass();
				}
				return;
			}
			// With no stored id, VendorHasPayLoad decides whether loadClass can run without asking
			// for a vendor.
			if (VendorHasPayLoad())
			{
				genBill = (Singletons.IntConstants.GetIndex(43056) != 0);
				loadClass();
				return;
			}
			// Otherwise the dialog is built from BillTable, RecordId and both loaded vendor
			// tables. Its id and added flag are read back whatever dialog result is returned.
			AddQBVendor AddQBVendor = Singletons.InstanceHolder1422.Invoke(BillTable, RecordId, VendorTable, VendorSource);
			try
			{
				DialogResult dialogResult = Singletons.InstanceHolder072.Invoke(AddQBVendor);
				qbVendorID = AddQBVendor.qbVendorID;
				recacheQBVendors = AddQBVendor.qbVendorAdded;
				// When the dialog reports a new vendor, neither genBill nor loadClass is touched.
				// Otherwise the returned id goes through the same two-way branch as a stored id.
				if (!AddQBVendor.newqbVendor)
				{
					if (Singletons.SingletonHolder005.Invoke(qbVendorID, Singletons.StringResources.GetString(16767)))
					{
						genBill = (Singletons.IntConstants.GetIndex(43060) != 0);
						Singletons.SlotHolder074.Invoke(this);
					}
					else
					{
						genBill = (Singletons.IntConstants.GetIndex(43064) != 0);
						loadClass();
					}
				}
			}
			finally
			{
				// On every exit path the dialog is passed to the same call used for the disposable
				// enumerators in UpdateTotals.
				if (AddQBVendor != null)
				{
					Singletons.InstanceHolder124.Invoke(AddQBVendor);
				}
			}
		}
	}
}
