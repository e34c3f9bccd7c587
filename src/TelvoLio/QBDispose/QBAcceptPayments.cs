/*
 * Collects payments against one customer invoice in a form. The constructor keeps the caller's
 * customer, identifier, invoice and amount figures in fields before the controls are built.
 * ApplyLayout sizes the panels, loads a transactions table from the database and binds it as the
 * pick list of the grid's combo column. When a combo edit changes its text, LoadAccountRows copies
 * a value from the matching transaction row into another cell of the same grid row. Pressing OK
 * copies previousPayments into the public TotalPaymentsReceived, which the caller reads after the
 * form closes.
 */
using Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
	public partial class QBAcceptPayments : OfficeForm
	{
		/// <summary>
		/// Payments already recorded before this dialog opened; it picks the layout branch and is
		/// returned through TotalPaymentsReceived.
		/// </summary>
		private double previousPayments;
		/// <summary>
		/// Output for the caller, filled only when the OK handler runs.
		/// </summary>
		public double TotalPaymentsReceived;
		private int value_paymentTypeChanged;
		private double amountDue;
		private double currentPayments;
		private int lastRowIndex;
		private IContainer components;
		private TableLayoutPanel tlpGrdPayment;
		private TableLayoutPanel tlpBalance;
		private LabelX labelX1;
		private LabelX labelX2;
		private LabelX labelX3;
		private LabelX labelBalance;
		private LabelX labelCurrentPayments;
		private LabelX labelAmountDue;
		private DataGridViewX paymentGrid;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private TextBoxX notesBox;
		private LabelX labelX4;
		private ButtonX buttonX1;
		private PanelEx panelEx1;
		private LabelX labelX5;
		private LabelX labelX6;
		private DateTimeInput dateInput;
		private TextBoxX txtCustomer;
		private TextBoxX amountBox;
		private TextBoxX checkNumberBox;
		private LabelX labelX7;
		private CircularProgress progressSpinner;
		private BackgroundWorker loadWorker;
		private LabelX statusLabel;
		private DataGridViewComboBoxExColumn Column3;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem deleteRowMenuItem;
		private LabelX lblBalanceDueDisplay;
		private LabelX labelX8;
		private ButtonX buttonX2;
		private QuickBooksGateway rowNameFormatter = new QuickBooksGateway();
		private DBConnect db = new DBConnect(StringResources.GetString(22726));
		private DataTable dtLookup = new DataTable();
		private DataTable dtFETransactions = new DataTable();
		/// <summary>
		/// Starts with no columns; BuildSummaryColumns adds its schema.
		/// </summary>
		private DataTable paymentTable = new DataTable();
		private string customerName = string.Empty;
		private string paymentDescription = string.Empty;
		private string displayFormat = string.Empty;

		/// <summary>
		/// All five arguments are stored before InitializeComponent so that later handlers can read
		/// them; the second and third arguments go into paymentDescription and displayFormat as
		/// they stand.
		/// </summary>
		public QBAcceptPayments(string customer, string customerid, string invoice, double totaldue, double paymentsreceived)
		{
			this.customerName = customer;
			this.paymentDescription = customerid;
			this.displayFormat = invoice;
			this.amountDue = totaldue;
			this.previousPayments = paymentsreceived;
			this.InitializeComponent();
			SingletonHolder051.Apply(this, SingletonHolder41.Resolve(this));
		}

		/// <summary>
		/// Layout and data binding share one handler, and the totals and summary columns are built
		/// last, after the grid columns are bound.
		/// </summary>
		private void ApplyLayout(object sender, EventArgs e)
		{
			// Inclusive comparison: prior payments equal to the threshold take the first branch,
			// which leaves the balance label untouched.
			bool flag = this.previousPayments <= IntConstants.GetDouble(19124);
			if (flag)
			{
				SlotHolder105.SetStyle(InstanceHolder0533.GetStyles(this.tlpGrdPayment), IntConstants.GetIndex(19132), InstanceHolder025.CreateStyle((SizeType)IntConstants.GetIndex(19136), IntConstants.GetFloat(19140)));
				SlotHolder105.SetStyle(InstanceHolder0533.GetStyles(this.tlpBalance), IntConstants.GetIndex(19144), InstanceHolder025.CreateStyle((SizeType)IntConstants.GetIndex(19148), IntConstants.GetFloat(19152)));
			}
			else
			{
				SlotHolder105.SetStyle(InstanceHolder0533.GetStyles(this.tlpGrdPayment), IntConstants.GetIndex(19156), InstanceHolder025.CreateStyle((SizeType)IntConstants.GetIndex(19160), IntConstants.GetFloat(19164)));
				SlotHolder105.SetStyle(InstanceHolder0533.GetStyles(this.tlpBalance), IntConstants.GetIndex(19168), InstanceHolder025.CreateStyle((SizeType)IntConstants.GetIndex(19172), IntConstants.GetFloat(19176)));
				// Only this branch writes the prior payments, formatted with the currency
				// provider, into the balance display label.
				InstanceHolder0543.SetRtf(this.lblBalanceDueDisplay, InstanceHolder1373.FormatWith(CurrencyFormatter.GetProvider(), StringResources.GetString(54164), this.previousPayments));
			}
			InstanceHolder1273.Apply(InstanceHolder050.GetItem(InstanceHolder0383.GetColumns(this.paymentGrid), StringResources.GetString(54177)), SlotHolder098.Create(StringResources.GetString(54204)));
			InstanceHolder0543.SetRtf(this.txtCustomer, this.customerName);
			// The query result replaces dtFETransactions, and both the combo column and
			// LoadAccountRows read this same table.
			this.dtFETransactions = InstanceHolder0723.Select(this.db, StringResources.GetString(54231), IntConstants.GetIndex(19180), IntConstants.GetIndex(19184), "", "", "", IntConstants.GetIndex(19188) != 0);
			InstanceHolder0882.SetDataPropertyName(this.Column1, StringResources.GetString(54177));
			InstanceHolder0882.SetDataPropertyName(this.Column3, StringResources.GetString(54383));
			// The combo column shows the chosen display member of each transaction row, and that
			// same member is the filter column LoadAccountRows searches.
			SingletonHolder1252.SetDataSource(this.Column3, this.dtFETransactions);
			SingletonHolder106.SetDisplayMember(this.Column3, StringResources.GetString(16791));
			SlotHolder047.SetValue(this.dateInput, InstanceHolder105.GetNow());
			this.CalculateTotals();
			this.BuildSummaryColumns();
		}

		/// <summary>
		/// Routes grid cell events to CommitGridEdit through the helper.
		/// </summary>
		private void HookGridCellClick(object sender, EventArgs e)
		{
			InstanceHolder057.AddCellHandler(this.paymentGrid, new DataGridViewCellEventHandler(this.CommitGridEdit));
		}

		/// <summary>
		/// Grid visibility is set before the rows are built and before the background load starts.
		/// </summary>
		private void OnFormLoaded(object sender, EventArgs e)
		{
			this.paymentGrid.Visible = (IntConstants.GetIndex(19192) != 0);
			this.BuildPaymentRows();
			this.StartBackgroundLoad();
		}

		/// <summary>
		/// Gives paymentTable eight typed columns: one DateTime, one double and six strings.
		/// Calling it twice would try to add the same names again.
		/// </summary>
		private void BuildSummaryColumns()
		{
			DataColumn column = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54406), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
			SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54437), SingletonHolder124.FromHandle(typeof(DateTime).TypeHandle));
			DataColumn column2 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54446), SingletonHolder124.FromHandle(typeof(double).TypeHandle));
			DataColumn column3 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54459), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
			DataColumn column4 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54480), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
			DataColumn column5 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54511), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
			DataColumn column6 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54520), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
			DataColumn column7 = SlotHolder070.Add(SingletonHolder28.GetColumns(this.paymentTable), StringResources.GetString(54539), SingletonHolder124.FromHandle(typeof(string).TypeHandle));
		}

		/// <summary>
		/// Hands back only the prior payments figure; grid entries do not change
		/// TotalPaymentsReceived here.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			this.TotalPaymentsReceived = this.previousPayments;
			SlotHolder074.CloseForm(this);
		}

		/// <summary>
		/// The grid reuses its editing controls, so this handler decides which key or change
		/// handlers to attach by the column of the current cell.
		/// </summary>
		private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			bool flag = InstanceHolder0493.GetColumnIndex(InstanceHolder0352.GetCurrentCell(this.paymentGrid)) == InstanceHolder0862.GetIndex(InstanceHolder050.GetItem(InstanceHolder0383.GetColumns(this.paymentGrid), StringResources.GetString(54383)));
			if (flag)
			{
				DataGridViewComboBoxExEditingControl comboControl = SlotHolder038.GetControl(e) as DataGridViewComboBoxExEditingControl;
				if (comboControl != null)
				{
					InstanceHolder1392.Bind(comboControl, new EventHandler(this.OnAccountChanged));
					InstanceHolder006.Register(comboControl, new EventHandler(this.OnAccountChanged));
				}
			}
			// For the amount column, each handler is detached before it is attached, so repeated
			// edits leave one copy of each handler instead of piling them up.
			bool flag2 = InstanceHolder0493.GetColumnIndex(InstanceHolder0352.GetCurrentCell(this.paymentGrid)) == InstanceHolder0862.GetIndex(InstanceHolder050.GetItem(InstanceHolder0383.GetColumns(this.paymentGrid), StringResources.GetString(54177)));
			if (flag2)
			{
				DataGridViewTextBoxEditingControl textControl = SlotHolder038.GetControl(e) as DataGridViewTextBoxEditingControl;
				InstanceHolder0892.Detach(textControl, new KeyEventHandler(this.HandleKeyDown));
				InstanceHolder0743.Attach(textControl, new KeyEventHandler(this.HandleKeyDown));
				SlotHolder121.Detach(textControl, new KeyPressEventHandler(this.OnAmountKeyPress));
				SingletonHolder29.Attach(textControl, new KeyPressEventHandler(this.OnAmountKeyPress));
			}
		}

		/// <summary>
		/// A null combo text is ignored. Otherwise the current row index is saved in
		/// value_paymentTypeChanged and that row is filled.
		/// </summary>
		private void OnAccountChanged(object sender, EventArgs e)
		{
			string text = InstanceHolder0802.GetText((DataGridViewComboBoxExEditingControl)sender);
			bool flag = text != null;
			if (flag)
			{
				this.value_paymentTypeChanged = InstanceHolder0483.GetRowIndex(InstanceHolder0352.GetCurrentCell(this.paymentGrid));
				this.LoadAccountRows(this.value_paymentTypeChanged, text);
			}
		}

		/// <summary>
		/// Writes into the given grid row a value from the first transaction whose display column
		/// equals the chosen text. If nothing matches, the row stays unchanged.
		/// </summary>
		private void LoadAccountRows(int selectedCellRowIndexInTransactionGrid, string Selected_PaymentType)
		{
			// Single quotes are doubled for DataTable filter syntax, so a choice such as O'Neil is
			// searched as 'O''Neil' and does not end the string literal early.
			DataRow[] array = InstanceHolder0522.Select2(this.dtFETransactions, InstanceHolder0112.Format(StringResources.GetString(54576), StringResources.GetString(16791), Selected_PaymentType.Replace("'", "''")));
			int num = IntConstants.GetIndex(19196);
			// The loop body ends in return, so at most the first matching row is used.
			while (num < array.Length)
			{
				DataRow dataRow = array[num];
				InstanceHolder014.SetValue(SingletonHolder13.GetItem(SingletonHolder018.GetCells(SingletonHolder24.GetItem(SingletonHolder1292.GetRows(this.paymentGrid), selectedCellRowIndexInTransactionGrid)), StringResources.GetString(54599)), SlotHolder122.ToText(SingletonHolder100.GetValue(dataRow, StringResources.GetString(8811))));
				return;
			}
		}

		/// <summary>
		/// On each cell entry the HandleCellClick handler is removed through the helper.
		/// Autocomplete is set up only when column 0 is entered and the grid's editing control is
		/// the combo type.
		/// </summary>
		private void OnCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			SlotHolder052.RemoveCellHandler(this.paymentGrid, new DataGridViewCellEventHandler(this.HandleCellClick));
			bool flag = InstanceHolder0973.GetColumnIndex(e) != 0;
			if (!flag)
			{
				DataGridViewComboBoxExEditingControl dataGridViewComboBoxExEditingControl = InstanceHolder049.GetEditingControl(this.paymentGrid) as DataGridViewComboBoxExEditingControl;
				// The editing control may be missing or of another type when the cell is not in
				// edit mode, hence the null check after the as cast.
				bool flag2 = dataGridViewComboBoxExEditingControl != null;
				if (flag2)
				{
					InstanceHolder1163.SetAutoCompleteMode(dataGridViewComboBoxExEditingControl, (AutoCompleteMode)IntConstants.GetIndex(19200));
					SlotHolder141.SetAutoCompleteSource(dataGridViewComboBoxExEditingControl, (AutoCompleteSource)IntConstants.GetIndex(19204));
					SingletonHolder67.SetOption(dataGridViewComboBoxExEditingControl, IntConstants.GetIndex(19208) != 0);
				}
			}
		}
	}
}
