/*
 * A DotNetBar dialog that builds a sales receipt for one F4473 customer from a firearms DataTable.
 * The load handler first calls LoadTables. It then composes ReceiptText and SaleNote from the
 * customer's fields and binds the customer, account, class, payment and due-date combos and two
 * grid columns to the loaded tables. It finishes with ResolveCustomer, RefreshReceipts and
 * ComputeTotals, in that order. A separate handler attaches the checkbox, grid and customer-combo
 * events. All of these methods share the form's DataTable and string fields, so the table loading
 * has to come before any binding.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using TelvoLio.Models;
using System.Linq;
using System.Data.CData.QuickBooks;
using System.ComponentModel;
using TelvoLio.Core;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesReceipt : OfficeForm
    {

        /// <summary>
        /// Supplied by the constructor; every receipt and note string in LoadReceiptData is read
        /// from this object's accessors.
        /// </summary>
        private F4473 Customer;

        /// <summary>
        /// Keyed by string. Starts empty for each new form instance.
        /// </summary>
        private Dictionary<string, DataTable> TableCache = new Dictionary<string, DataTable>();
        private QuickBooksGateway ReceiptBuilder = new QuickBooksGateway();
        /// <summary>
        /// Both DBConnect objects are built during field initialization, so each new form
        /// constructs its own pair from resource strings.
        /// </summary>
        private DBConnect PrimaryDb = new DBConnect(StringResources.GetString(16745));
        private DBConnect SecondaryDb = new DBConnect(StringResources.GetString(22726));
        /// <summary>
        /// The DataTable fields below have no initializer. They stay null until something such as
        /// LoadTables assigns them.
        /// </summary>
        private DataTable customerTable;
        private DataTable StateTable;
        private DataTable ContactTable;
        private DataTable ProductTable;
        private DataTable SpareTable;
        private DataTable LineItemTable;
        private DataTable ReceiptTable;
        private DataTable FirearmsTable;
        private DataTable ArchiveTable;
        private DataTable HistoryTable;
        private DataTable FilteredTable;
        private int ItemCount;
        private int RowOffset;
        private int SelectedIndex;
        private string CustomerName;
        private string ReceiptText;
        private double TotalAmount;
        private string ReceiptDate;
        public bool genSaleReceipt = false;
        public bool qbSuccess = false;
        private bool IsSynced;
        private string AccountNumber = string.Empty;
        private string CustomerPhone = string.Empty;
        private string Street = string.Empty;
        private string City = string.Empty;
        private string State = string.Empty;
        private string ZipCode = string.Empty;
        private string BirthDate = string.Empty;
        private string Gender = string.Empty;
        private string Race = string.Empty;
        private string SaleNote = string.Empty;
        /// <summary>
        /// Fixed once per form instance: true when the resolved constant is nonzero.
        /// </summary>
        private bool IsQbEnabled = IntConstants.GetIndex(34620) != 0;
        private long LastSyncTicks;

        #region Components
        private IContainer components;
        private TableLayoutPanel mainLayoutPanel;
        private PanelEx headerPanel;
        private ComboBoxEx accountCombo;
        private LabelX contactLabel;
        private LabelX customerLabel;
        private TableLayoutPanel detailLayoutPanel;
        private Panel detailPanel;
        private LabelX dateLabel;
        private Panel notesPanel;
        private RichTextBoxEx notesBox;
        private TextBoxX memoBox;
        private DateTimeInput dateInput;
        private LabelX referenceLabel;
        private LabelX notesLabel;
        private LabelX dateCaptionLabel;
        private Panel optionsPanel;
        private Panel checkPanel;
        private LabelX checkHeaderLabel;
        /// <summary>
        /// All seven option boxes share OnCheckBoxChanged in WireEvents.
        /// </summary>
        private CheckBoxX OptionCheck1;
        private CheckBoxX OptionCheck2;
        private CheckBoxX OptionCheck3;
        private CheckBoxX OptionCheck4;
        private CheckBoxX OptionCheck5;
        private CheckBoxX OptionCheck6;
        private CheckBoxX OptionCheck7;
        private DataGridViewX itemGrid;
        private TableLayoutPanel gridLayoutPanel;
        private Panel gridPanel;
        private LabelX productLabel;
        private LabelX balanceLabel;
        private ComboBoxEx classCombo;
        private LabelX priceLabel;
        private Panel priceBoxPanel;
        private LabelX taxLabel;
        private LabelX grandTotalLabel;
        private LabelX discountLabel;
        private Panel totalPanel;
        private ComboBoxEx paymentCombo;
        private TableLayoutPanel footerLayoutPanel;
        private LabelX footerLabel;
        private LabelX statusLabel;
        private Panel statusPanel;
        private TextBoxX referenceBox;
        private ButtonX submitButton;
        private ComboBoxEx dueDateCombo;
        private LabelX ownerLabel;
        private CircularProgress progressIndicator;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        /// <summary>
        /// LoadReceiptData fills this column's items from LineItemTable, while CategoryColumn is
        /// data-bound to ReceiptTable.
        /// </summary>
        private DataGridViewComboBoxExColumn ProductColumn;
        private DataGridViewTextBoxColumn QuantityColumn;
        private DataGridViewTextBoxColumn PriceColumn;
        private DataGridViewTextBoxColumn DescriptionColumn;
        private DataGridViewTextBoxColumn SerialColumn;
        private DataGridViewComboBoxExColumn CategoryColumn;
        private DataGridViewTextBoxColumn AmountColumn;
        private DataGridViewTextBoxColumn DiscountColumn;
        private DataGridViewTextBoxColumn NoteColumn;
        /// <summary>
        /// Public, unlike the other combos. LoadReceiptData binds it to customerTable, and
        /// WireEvents routes its selection to OnCustomerSelected.
        /// </summary>
        public ComboBoxEx comboBoxExCustomer;
        private BackgroundWorker exportWorker;
        private TextBoxX memoBox2;

        /// <summary>
        /// Stores firearms and customer before InitializeComponent. SingletonHolder051.Apply then
        /// runs after InitializeComponent, so the call receives the form with its controls already
        /// created.
        /// </summary>
        public QBSalesReceipt(DataTable firearms, F4473 customer)
        {
            FirearmsTable = firearms;
            Customer = customer;
            InitializeComponent();
            SingletonHolder051.Apply(this, SingletonHolder41.Resolve(this));
        }

        #endregion
        #region Windows Form Events

        /// <summary>
        /// Load-time handler; its order matters because each binding reads a table field that
        /// starts out null.
        /// </summary>
        private void LoadReceiptData(object sender, EventArgs e)
        {
            // Must run first: every table bound below (customerTable, ContactTable, ProductTable,
            // LineItemTable, ReceiptTable, StateTable) would otherwise still be null.
            LoadTables();
            // When SingletonHolder005.AreEqual matches the customer value against a resource
            // string, reference becomes empty; otherwise it is the SingletonHolder057.Slice result
            // between two constant positions.
            string reference = SingletonHolder005.AreEqual(InstanceHolder101.Get(Customer), StringResources.GetString(62246))
                ? string.Empty
                : SingletonHolder057.Slice(InstanceHolder101.Get(Customer), IntConstants.GetIndex(30604), IntConstants.GetIndex(30608));

            // firstPart and secondPart go through the same ToLower-then-TitleCase chain using the
            // TextInfo from CurrencyFormatter.GetCulture(). They differ only in which Customer
            // accessor feeds them.
            string firstPart = InstanceHolder1062.TitleCase(InstanceHolder053.GetTextInfo(CurrencyFormatter.GetCulture()),
                SingletonHolder39.ToLower(SingletonHolder049.Get(Customer)));
            string secondPart = InstanceHolder1062.TitleCase(InstanceHolder053.GetTextInfo(CurrencyFormatter.GetCulture()),
                SingletonHolder39.ToLower(SingletonHolder058.Get(Customer)));

            // The same SlotHolder014 emptiness test picks the template here and the note below. An
            // empty value gives a three-argument format; otherwise a four-slot array also carries
            // that value.
            if (SlotHolder013.IsEmpty(SlotHolder014.Get(Customer)))
            {
                ReceiptText = SlotHolder079.Format(StringResources.GetString(56696), firstPart, secondPart, reference);
            }
            else
            {
                // The array length and each slot index come from constants. The template must
                // expect exactly those positions, or SingletonHolder78.Format receives misplaced
                // arguments.
                object[] values = new object[IntConstants.GetIndex(30612)];
                values[IntConstants.GetIndex(30616)] = firstPart;
                values[IntConstants.GetIndex(30620)] = SlotHolder014.Get(Customer);
                values[IntConstants.GetIndex(30624)] = secondPart;
                values[IntConstants.GetIndex(30628)] = reference;
                ReceiptText = SingletonHolder78.Format(StringResources.GetString(62305), values);
            }

            string note = !SlotHolder013.IsEmpty(SlotHolder014.Get(Customer))
                ? InstanceHolder0112.Format(StringResources.GetString(58951), SingletonHolder049.Get(Customer), SlotHolder014.Get(Customer))
                : InstanceHolder0082.Create(StringResources.GetString(57689), SingletonHolder049.Get(Customer));
            // SaleNote wraps whichever note was chosen above with two further customer values.
            SaleNote = SlotHolder079.Format(StringResources.GetString(62253), SingletonHolder058.Get(Customer), InstanceHolder101.Get(Customer), note);

            // Each combo gets the same three calls: the table, then two resource-string arguments.
            // The customer combo's middle argument differs from the one the other combos share.
            SingletonHolder082.Bind(comboBoxExCustomer, customerTable);
            InstanceHolder040.Bind(comboBoxExCustomer, StringResources.GetString(56673));
            InstanceHolder0643.Bind(comboBoxExCustomer, StringResources.GetString(8811));

            SingletonHolder082.Bind(accountCombo, ContactTable);
            InstanceHolder040.Bind(accountCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(accountCombo, StringResources.GetString(8811));
            // Text is set only after the data binding for accountCombo is in place.
            SingletonHolder68.SetText(accountCombo, SlotHolder090.Get());

            SlotHolder047.SetValue(dateInput, InstanceHolder105.Now());

            SingletonHolder082.Bind(classCombo, ProductTable);
            InstanceHolder040.Bind(classCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(classCombo, StringResources.GetString(8811));

            // The loop runs only when LineItemTable has more rows than the constant. Its start and
            // step also come from constants, and empty product strings are skipped so blanks never
            // reach ProductColumn's item list.
            if (InstanceHolder0183.Count(InstanceHolder113.Rows(LineItemTable)) > IntConstants.GetIndex(30632))
            {
                SingletonHolder1112.Assign(ProductColumn, StringResources.GetString(57696));
                for (int i = IntConstants.GetIndex(30636);
                     i < InstanceHolder0183.Count(InstanceHolder113.Rows(LineItemTable));
                     i += IntConstants.GetIndex(30640))
                {
                    string product = SlotHolder122.ToText(SingletonHolder100.GetValue(
                        InstanceHolder026.Row(InstanceHolder113.Rows(LineItemTable), i), SingletonHolder31.Key()));
                    if (!SlotHolder013.IsEmpty(product))
                    {
                        ColumnIndexFinder.Add(SlotHolder018.Items(ProductColumn), product);
                    }
                }
            }

            // CategoryColumn binds directly to ReceiptTable, unlike dueDateCombo below.
            SingletonHolder1112.Assign(CategoryColumn, StringResources.GetString(57711));
            SingletonHolder1252.Bind(CategoryColumn, ReceiptTable);
            SingletonHolder106.Bind(CategoryColumn, StringResources.GetString(16791));
            SlotHolder019.Bind(CategoryColumn, StringResources.GetString(8811));

            SingletonHolder082.Bind(paymentCombo, StateTable);
            InstanceHolder040.Bind(paymentCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(paymentCombo, StringResources.GetString(8811));
            SlotHolder010.SetStatus(paymentCombo, IntConstants.GetIndex(30644));

            // dueDateCombo binds to FilteredTable, the SingletonHolder61.Copy result, rather than
            // to the ReceiptTable used by CategoryColumn.
            FilteredTable = SingletonHolder61.Copy(ReceiptTable);
            SingletonHolder082.Bind(dueDateCombo, FilteredTable);
            InstanceHolder040.Bind(dueDateCombo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(dueDateCombo, StringResources.GetString(8811));

            // These three run last, after every combo and column has its data source, and in this
            // order.
            ResolveCustomer();
            RefreshReceipts();
            ComputeTotals();
        }

        /// <summary>
        /// All seven checkboxes share one handler, so any per-box behavior has to come from the
        /// sender argument. OptionCheck6 is attached before OptionCheck5, but each box still gets
        /// exactly one attachment here.
        /// </summary>
        private void WireEvents(object sender, EventArgs e)
        {
            CheckBoxEvents.Attach(OptionCheck1, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck2, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck3, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck4, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck6, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck5, new EventHandler(OnCheckBoxChanged));
            CheckBoxEvents.Attach(OptionCheck7, new EventHandler(OnCheckBoxChanged));
            // itemGrid receives two cell handlers through different attach helpers,
            // OnItemCellClick and OnGridCellContentClick.
            SlotHolder142.Attach(itemGrid, new DataGridViewCellEventHandler(OnItemCellClick));
            InstanceHolder057.Attach(itemGrid, new DataGridViewCellEventHandler(OnGridCellContentClick));
            InstanceHolder006.Register(comboBoxExCustomer, new EventHandler(OnCustomerSelected));
        }
        #endregion
    }
}
