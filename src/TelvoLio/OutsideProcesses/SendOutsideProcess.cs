/*
 * A dialog built on OfficeForm in which the user picks one of five radio modes, prepares
 * OutsideProcessCombo and resultGrid for that mode, and sets up SendButton from ManagerCombo. The
 * constructor hands the user id and the store table to two static setters before the designer
 * controls exist. Four of the radio handlers share one sequence: they store a mode message in
 * StatusMessage, clear status text, reconfigure the combo from ConfigValues entries and pass
 * RefreshTimer to Singleton141. The send-outside radio instead reloads the grid at once. Grid
 * count changes lead into RefreshSendState, which sets the caption and flags of SendButton.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using TelvoLio.ManControls;
using TelvoLio.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcess : OfficeForm
    {
        /// <summary>
        /// Each radio handler overwrites this with its own resource string, so it holds the message
        /// for whichever mode was checked last.
        /// </summary>
        private string StatusMessage;

        private long LastUpdateTicks;

        private int Counter;

        private IContainer components;

        private GroupPanel OptionsPanel;

        private RadioButton RadioTypeFirst;

        private RadioButton RadioTypeSecond;

        private RadioButton RadioTypeThird;

        private RadioButton RadioTypeFourth;

        private RadioButton RadioSendOutside;

        private ComboBoxOSP OutsideProcessCombo;

        private ComboBoxMan ManagerCombo;

        private LabelX DateLabel;

        private DateTimeInput dateInput;

        private LabelX InfoLabel;

        private ButtonX CloseButton;

        private ButtonX SendButton;

        private Highlighter ValidationHighlighter;

        private TextBoxX CommentTextBox;

        private LabelX StatusLabel;

        private DataGridViewX resultGrid;

        private Timer RefreshTimer;

        private TelvoLio.Controls.TextBoxBase SearchTextBox;

        private DataGridViewTextBoxColumn ItemCodeColumn;

        private DataGridViewTextBoxColumn ItemNameColumn;

        private DataGridViewTextBoxColumn QuantityColumn;

        private DataGridViewTextBoxColumn UnitPriceColumn;

        private DataGridViewTextBoxColumn AmountColumn;

        private DataGridViewTextBoxColumn DiscountColumn;

        private DataGridViewTextBoxColumn TaxColumn;

        private DataGridViewTextBoxColumn UnitColumn;

        private DataGridViewTextBoxColumn BatchColumn;

        private DataGridViewTextBoxColumn ExpiryColumn;

        private DataGridViewTextBoxColumn LocationColumn;

        private DataGridViewTextBoxColumn RemarksColumn;

        private DataGridViewTextBoxColumn SupplierColumn;

        private DataGridViewCheckBoxColumn SelectedColumn;

        private DataGridViewCheckBoxColumn ApprovedColumn;

        private DataGridViewCheckBoxColumn ActiveColumn;

        private DataGridViewTextBoxColumn CategoryColumn;

        private DataGridViewTextBoxColumn BrandColumn;

        private DataGridViewCheckBoxColumn PrintedColumn;

        private DataGridViewTextBoxColumn ModelColumn;

        private DataGridViewTextBoxColumn SerialColumn;

        private DataGridViewTextBoxColumn WeightColumn;

        private DataGridViewTextBoxColumn ColorColumn;

        private DataGridViewTextBoxColumn SizeColumn;

        private DataGridViewTextBoxColumn OriginColumn;

        private DataGridViewTextBoxColumn PackingColumn;

        private DataGridViewTextBoxColumn StockColumn;

        private DataGridViewTextBoxColumn ReorderColumn;

        private DataGridViewTextBoxColumn NoteColumn;

        private DataGridViewTextBoxColumn ReferenceColumn;

        private DataGridViewTextBoxColumn DepartmentColumn;

        private DataGridViewTextBoxColumn OwnerColumn;

        private DataGridViewTextBoxColumn ContactColumn;

        private DataGridViewTextBoxColumn AddressColumn;

        private DataGridViewTextBoxColumn PhoneColumn;

        private DataGridViewTextBoxColumn EmailColumn;

        private DataGridViewTextBoxColumn WebsiteColumn;

        private DataGridViewTextBoxColumn CreatedColumn;

        private DataGridViewTextBoxColumn UpdatedColumn;

        private DataGridViewCheckBoxColumn ReviewedColumn;

        private DataGridViewCheckBoxColumn ArchivedColumn;

        private DataGridViewCheckBoxColumn LockedColumn;

        private DataGridViewTextBoxColumn FooterColumn;

        private TableLayoutPanel MainLayout;

        private Panel ButtonPanel;

        private TableLayoutPanel FilterLayout;

        private TelvoLio.Controls.TextBoxBase OrderNoTextBox;

        private TelvoLio.Controls.TextBoxBase CustomerTextBox;

        private TelvoLio.Controls.TextBoxBase ReferenceTextBox;

        private TelvoLio.Controls.TextBoxBase AddressTextBox;

        private TelvoLio.Controls.TextBoxBase PhoneTextBox;

        private TelvoLio.Controls.TextBoxBase EmailTextBox;

        private TelvoLio.Controls.TextBoxBase RemarksTextBox;

        private ButtonX AddButton;

        private ButtonX RemoveButton;

        private LabelX statusLabel;

        /// <summary>
        /// The four tables are created along with the form, so they are empty but not null before
        /// any loading runs.
        /// </summary>
        private DataTable StoreTable = new DataTable();

        private DataTable CustomerTable = new DataTable();

        private DataTable ItemTable = new DataTable();

        private DataTable ResultTable = new DataTable();

        private SqlDataAccess CurrentUser = new SqlDataAccess();

        private PdfExporter OutputSettings = new PdfExporter();

        /// <summary>
        /// Resolved once when the form is built and used later as the format template for the grid
        /// title in HandleSendChecked.
        /// </summary>
        private string ReportTitle = ResourceStrings.Get(55708);

        /// <summary>
        /// Both static calls run before InitializeComponent, so the user id and store table are
        /// handed over before any designer-created control or event handler exists.
        /// </summary>
        public SendOutsideProcess(int user_id, DataTable storeInfo)
        {
            SharedHolder03.Run(user_id);
            StoreInfoSetter.Run(storeInfo);
            InitializeComponent();
        }

        /// <summary>
        /// Binds the controls first and only then loads the tables.
        /// </summary>
        private void HandleClose(object sender, EventArgs e)
        {
            BindControls();
            LoadTables();
        }

        /// <summary>
        /// Adjusts SendButton from ManagerCombo's data. The combo's data object is cast directly to
        /// DataTable, so an object of any other type throws InvalidCastException. A value derived
        /// from that table is compared with configuration entry 12696, and the result picks one of
        /// two branches.
        /// </summary>
        private void RefreshSendState()
        {
            // The table is fetched here for the comparison and fetched again below for the row
            // lookup.
            if (SingletonHolder010.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(ManagerCombo))) == ConfigValues.GetInt(12696))
            {
                ComboIndexSetter.Invoke(ManagerCombo, ConfigValues.GetInt(12700));
                // SingletonHolder36 is evaluated after ComboIndexSetter has run, so the row lookup
                // sees the combo as it is after the index was set.
                DataRow selectedRow = SingletonHolder0282.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(ManagerCombo)), SingletonHolder36.Invoke(ManagerCombo));
                // The caption is built by formatting resource 51804 with one field of the chosen
                // row. That field's name comes from resource 51779.
                InstanceHolder038.Invoke(SendButton, TextFormatter.Run(ResourceStrings.Get(51804), InstanceHolder087.Invoke(RowFieldReader.Invoke(selectedRow, ResourceStrings.Get(51779)))));
                // Each configuration integer becomes a flag through != 0. A value of 0 gives false
                // and any other value gives true.
                SingletonHolder082.Invoke(SendButton, ConfigValues.GetInt(12704) != 0);
                InstanceHolder090.Invoke(DateLabel, ConfigValues.GetInt(12708) != 0);
                InstanceHolder090.Invoke(ManagerCombo, ConfigValues.GetInt(12712) != 0);
            }
            else
            {
                // This branch changes only SendButton. The state of DateLabel and ManagerCombo is
                // left as the last matching branch set it.
                InstanceHolder038.Invoke(SendButton, ResourceStrings.Get(51821));
                SingletonHolder082.Invoke(SendButton, ConfigValues.GetInt(12716) != 0);
            }
        }

        /// <summary>
        /// Shows a message only when the grid count reported by SingletonHolder090 exceeds
        /// configuration entry 12720. RefreshSendState runs afterwards in every case, so the button
        /// state follows each change in count.
        /// </summary>
        private void HandleGridCountChanged(object sender, EventArgs e)
        {
            if (SingletonHolder090.Invoke(resultGrid) > ConfigValues.GetInt(12720))
            {
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), ConfigValues.GetInt(12724)), ConfigValues.GetInt(12728) != 0);
            }
            RefreshSendState();
        }

        /// <summary>
        /// Only binds the controls. FormClosingEventArgs.Cancel is never set here, so closing
        /// always continues.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            BindControls();
        }

        /// <summary>
        /// The help topic is resolved from this form instance. hlpevent.Handled is not set.
        /// </summary>
        private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Singleton064.Invoke(HelpTopicResolver.Run(this));
        }

        /// <summary>
        /// The handler fires whenever the check state changes, but it acts only when
        /// SingletonHolder31 reports the radio as true. Unchecking is therefore ignored.
        /// </summary>
        private void HandleSendChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(RadioSendOutside))
            {
                StatusMessage = ResourceStrings.Get(40199);
                InstanceHolder038.Invoke(OutsideProcessCombo, string.Empty);
                InstanceHolder090.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12732) != 0);
                InstanceHolder038.Invoke(statusLabel, string.Empty);
                // The grid title is ReportTitle used as a format template over resource 53579. The
                // order number passed to ReloadGrid is always empty in this path.
                string text = TextFormatter.Run(ReportTitle, ResourceStrings.Get(53579));
                string orderNum = string.Empty;
                // The date is copied into a local because DateTime is a value type. Any change
                // SingletonHolder032.Run makes through ref lands on that copy and never on
                // dateInput itself.
                DateTime selectedDate = SingletonHolder0883.Invoke(dateInput);
                ReloadGrid(text, orderNum, SingletonHolder032.Run(ref selectedDate));
            }
        }

        /// <summary>
        /// All four type handlers follow the same order and differ only in their resource and
        /// configuration ids. The combo text is cleared before its type changes.
        /// SingletonHolder1052 runs before the index is set, so the index applies to the combo as
        /// that call leaves it. RefreshTimer is passed on last, once the combo is ready.
        /// </summary>
        private void HandleTypeFourthChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(RadioTypeFourth))
            {
                StatusMessage = ResourceStrings.Get(40206);
                InstanceHolder038.Invoke(statusLabel, string.Empty);
                InstanceHolder038.Invoke(OutsideProcessCombo, string.Empty);
                // The configuration integer is cast straight to ComboTypeOSPEnum. A value with no
                // named member still passes the cast unchanged.
                SingletonHolder39.Invoke(OutsideProcessCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(12736));
                SingletonHolder1052.Invoke(OutsideProcessCombo);
                ComboIndexSetter.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12740));
                InstanceHolder090.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12744) != 0);
                Singleton141.Invoke(RefreshTimer);
            }
        }

        /// <summary>
        /// Same sequence as the fourth type, using resource 40213 and configuration entries 12748
        /// to 12756.
        /// </summary>
        private void HandleTypeThirdChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(RadioTypeThird))
            {
                StatusMessage = ResourceStrings.Get(40213);
                InstanceHolder038.Invoke(statusLabel, string.Empty);
                InstanceHolder038.Invoke(OutsideProcessCombo, string.Empty);
                SingletonHolder39.Invoke(OutsideProcessCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(12748));
                SingletonHolder1052.Invoke(OutsideProcessCombo);
                ComboIndexSetter.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12752));
                InstanceHolder090.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12756) != 0);
                Singleton141.Invoke(RefreshTimer);
            }
        }

        /// <summary>
        /// Same sequence, using resource 40220 and configuration entries 12760 to 12768.
        /// </summary>
        private void HandleTypeSecondChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(RadioTypeSecond))
            {
                StatusMessage = ResourceStrings.Get(40220);
                InstanceHolder038.Invoke(statusLabel, string.Empty);
                InstanceHolder038.Invoke(OutsideProcessCombo, string.Empty);
                SingletonHolder39.Invoke(OutsideProcessCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(12760));
                SingletonHolder1052.Invoke(OutsideProcessCombo);
                ComboIndexSetter.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12764));
                InstanceHolder090.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12768) != 0);
                Singleton141.Invoke(RefreshTimer);
            }
        }

        /// <summary>
        /// Same sequence, using resource 40225 and configuration entries 12772 to 12780. Like the
        /// other three type handlers, it does not reload the grid directly.
        /// </summary>
        private void HandleTypeFirstChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(RadioTypeFirst))
            {
                StatusMessage = ResourceStrings.Get(40225);
                InstanceHolder038.Invoke(statusLabel, string.Empty);
                InstanceHolder038.Invoke(OutsideProcessCombo, string.Empty);
                SingletonHolder39.Invoke(OutsideProcessCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(12772));
                SingletonHolder1052.Invoke(OutsideProcessCombo);
                ComboIndexSetter.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12776));
                InstanceHolder090.Invoke(OutsideProcessCombo, ConfigValues.GetInt(12780) != 0);
                Singleton141.Invoke(RefreshTimer);
            }
        }
    }
}
