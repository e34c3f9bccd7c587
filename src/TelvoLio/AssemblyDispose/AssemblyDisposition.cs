/*
 * A Windows Forms dialog. The constructor passes each of its option arguments to its own
 * DataAccess setter and only then builds the controls, so those values are already stored when
 * InitializeComponent runs. Loading the form creates an FMask bound to this form, sets the state
 * of switchPanel, sets dateDisposed, registers the firearm selection handler, loads the disposal
 * data and, when a flag allows it, adds grid columns. Closing releases that FMask and clears the
 * field before refreshing the firearm controls. The help key opens a topic resolved from this
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.AssemblyAcquire;
using TelvoLio.Controls;
using TextBoxFFLValidator = TelvoLio.AssemblyAcquire.TextBoxFFLValidator;
using TelvoLio.ManControls;
using TelvoLio.NFA;
using TelvoLio.Utility;

namespace TelvoLio.AssemblyDispose
{
    using DataAccess = global::DataAccess;
    using ResourceStrings = global::DataAccess.ResourceStrings;
    public partial class AssemblyDisposition : OfficeForm
    {
        /// <summary>
        /// Created in OnFormLoad and released and set to null in OnFormClosed, so it holds a value
        /// only while the form is open.
        /// </summary>
        private FMask disposeForm;
        private DataTable disposeTable;
        private DataView FirearmsView;
        private DataView DisposedView;
        private int DisposalStatus;
        private int selectedRow;
        private int ReportMonth;
        private global::DYMO.Label.Framework.ILabel label;
        private long lastSavedTicks;
        private bool isLoaded;
        private IContainer components;
        private TableLayoutPanel mainLayout;
        private DevComponents.DotNetBar.Controls.DataGridViewX DisposalGrid;
        private LabelX disposedLabel;
        private TelvoLio.Controls.TextBoxBase inputTextBox;
        private Panel detailsPanel;
        private DevComponents.DotNetBar.Controls.TextBoxX SerialNumberBox;
        private LabelX reasonLabel;
        private DevComponents.DotNetBar.Controls.GroupPanel recipientGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX NotesBox;
        private LabelX recipientNameLabel;
        private Panel switchPanel;
        private DevComponents.DotNetBar.Controls.SwitchButton stickyDateSwitch;
        private LabelX stickyDateLabel;
        private LabelX quantityLabel;
        private NumericUpDown quantityBox;
        private ComboBoxFirearms firearmsComboBox;
        private ComboBoxBase dispositionTypeBox;
        private TelvoLio.Controls.TextBoxBase modelBox;
        private ComboBoxBase caliberCombo;
        private TelvoLio.Controls.TextBoxBase barrelLengthBox;
        private LabelX barrelLengthLabel;
        private TelvoLio.Controls.TextBoxBase notesTextBox;
        public DevComponents.Editors.DateTimeAdv.DateTimeInput dateDisposed;
        private LabelX dateDisposedLabel;
        private LabelX makeLabel;
        private LabelX modelLabel;
        private LabelX caliberLabel;
        private LabelX serialLabel;
        private PanelEx progressPanel;
        private LabelX progressLabel;
        private DevComponents.DotNetBar.Controls.CircularProgress busyIndicator;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateAcquiredInput;
        private LabelX dateAcquiredLabel;
        private LabelX importerLabel;
        private LabelX importerNameLabel;
        private TelvoLio.Controls.TextBoxBase importerBox;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateAcquired;
        private LabelX dateSecondLabel;
        private LabelX validatorLabel;
        public TextBoxFFLValidator textBoxFFLValidator;
        private LabelX fflLabel;
        private DevComponents.DotNetBar.Controls.GroupPanel detailsGroupPanel;
        private ComboBoxMan manufacturerCombo;
        private ComboBoxMan CalibreCombo;
        private ComboBoxMan TypeCombo;
        public ButtonX buttonAddFirearm;
        private DevComponents.DotNetBar.Controls.TextBoxX ModelBox;
        private DevComponents.DotNetBar.Controls.TextBoxX CaliberBox;
        private DevComponents.DotNetBar.Controls.TextBoxX DescriptionBox;
        private DevComponents.DotNetBar.Controls.TextBoxX FirearmIdBox;
        private DevComponents.DotNetBar.Controls.DataGridViewX firearmGrid;
        private ButtonX saveButton2;
        private ButtonX saveButton;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem deleteMenuItem;
        private DevComponents.DotNetBar.Validator.Highlighter inputHighlighter;
        private TelvoLio.ManControls.ComboBoxMan CategoryCombo;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewCheckBoxColumn column9;
        private DataGridViewCheckBoxColumn column10;
        private DataGridViewCheckBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridViewTextBoxColumn column15;
        private DataGridViewTextBoxColumn column16;
        private DataGridViewTextBoxColumn column17;
        private DataGridViewTextBoxColumn column18;
        private DataGridViewCheckBoxColumn column19;
        private DataGridViewTextBoxColumn column20;
        private DataGridViewTextBoxColumn column21;
        private DataGridViewTextBoxColumn column22;
        private DataGridViewTextBoxColumn column23;
        private DataGridViewTextBoxColumn column24;
        private DataGridViewTextBoxColumn column25;
        private DataGridViewTextBoxColumn column26;
        private DataGridViewTextBoxColumn column27;
        private DataGridViewTextBoxColumn column28;
        private DataGridViewTextBoxColumn column29;
        private DataGridViewTextBoxColumn column30;
        private DataGridViewTextBoxColumn column31;
        private DataGridViewTextBoxColumn column32;
        private DataGridViewTextBoxColumn column33;
        private DataGridViewTextBoxColumn column34;
        private DataGridViewTextBoxColumn column35;
        private DataGridViewTextBoxColumn column36;
        private DataGridViewTextBoxColumn column37;
        private DataGridViewTextBoxColumn column38;
        private DataGridViewTextBoxColumn column39;
        private DataGridViewTextBoxColumn column40;
        private DataGridViewCheckBoxColumn column41;
        private DataGridViewCheckBoxColumn column42;
        private DataGridViewCheckBoxColumn column43;
        private DataGridViewTextBoxColumn column44;
        private DataGridViewTextBoxColumn column45;
        private TableLayoutPanel gridLayout;
        private DataGridViewTextBoxColumn column46;
        private DataGridViewTextBoxColumn column47;
        private DataGridViewTextBoxColumn column48;
        private DataGridViewTextBoxColumn column49;
        private DataGridViewTextBoxColumn column50;
        private DataGridViewTextBoxColumn column51;
        private DataGridViewTextBoxColumn column52;
        private DataGridViewTextBoxColumn column53;
        private DataGridViewCheckBoxColumn column54;
        private DataGridViewCheckBoxColumn column55;
        private DataGridViewCheckBoxColumn column56;
        private DataGridViewTextBoxColumn column57;
        private DataGridViewTextBoxColumn column58;
        private DataGridViewTextBoxColumn column59;
        private DataGridViewTextBoxColumn column60;
        private DataGridViewTextBoxColumn column61;
        private DataGridViewTextBoxColumn column62;
        private DataGridViewTextBoxColumn column63;
        private DataGridViewCheckBoxColumn column64;
        private DataGridViewTextBoxColumn column65;
        private DataGridViewTextBoxColumn column66;
        private DataGridViewTextBoxColumn column67;
        private DataGridViewTextBoxColumn column68;
        private DataGridViewTextBoxColumn column69;
        private DataGridViewTextBoxColumn column70;
        private DataGridViewTextBoxColumn column71;
        private DataGridViewTextBoxColumn column72;
        private DataGridViewTextBoxColumn column73;
        private DataGridViewTextBoxColumn column74;
        private DataGridViewTextBoxColumn column75;
        private DataGridViewTextBoxColumn column76;
        private DataGridViewTextBoxColumn column77;
        private DataGridViewTextBoxColumn column78;
        private DataGridViewTextBoxColumn column79;
        private DataGridViewTextBoxColumn column80;
        private DataGridViewTextBoxColumn column81;
        private DataGridViewTextBoxColumn column82;
        private DataGridViewTextBoxColumn column83;
        private DataGridViewTextBoxColumn column84;
        private DataGridViewTextBoxColumn column85;
        private DataGridViewCheckBoxColumn column86;
        private DataGridViewCheckBoxColumn column87;
        private DataGridViewCheckBoxColumn column88;
        private DataGridViewTextBoxColumn column89;
        private DataGridViewTextBoxColumn column90;
        private TableLayoutPanel leftLayout;
        private TableLayoutPanel layoutPanel;
        private TelvoLio.Controls.TextBoxBase textBoxOne;
        private TelvoLio.Controls.TextBoxBase textBoxTwo;
        private TelvoLio.Controls.TextBoxBase textBoxThree;
        private TelvoLio.Controls.TextBoxBase textBoxFour;
        private TelvoLio.Controls.TextBoxBase textBoxFive;
        private TelvoLio.Controls.TextBoxBase textBoxSix;
        private TelvoLio.Controls.TextBoxBase textBoxSeven;
        private LabelX statusLabel;
        private SwitchBoxBase switchBox;
        /// <summary>
        /// These three tables are created empty when the form is constructed, so code that reads
        /// them before data is loaded sees no rows rather than null.
        /// </summary>
        private DataTable firearmTable = new DataTable();
        private DataTable disposalsTable = new DataTable();
        private DataTable acquisitionTable = new DataTable();
        /// <summary>
        /// Despite its name, this instance supplies FillPagedTable, which BuildDisposedSummary uses
        /// to get its source table.
        /// </summary>
        private DataAccess.SqlDataAccess auditLog = new DataAccess.SqlDataAccess();
        private DataAccess.PdfExporter queryBuilder = new DataAccess.PdfExporter();
        /// <summary>
        /// The starting value comes from configuration when the form is constructed, not from a
        /// grid selection.
        /// </summary>
        private int selectedRowIndex = DataAccess.ConfigValues.GetInt(51868);
        /// <summary>
        /// The flag is read once, while the form is constructed. If it is true the first resource
        /// string is used, otherwise the second, and later changes to the flag do not affect this
        /// field.
        /// </summary>
        private string disposalReason = DataAccess.Singleton091.Invoke() ? DataAccess.ResourceStrings.GetString(143140) : DataAccess.ResourceStrings.GetString(141540);
        /// <summary>
        /// Each argument goes to its own DataAccess setter instead of a field on this form, so the
        /// values are stored outside this instance.
        /// </summary>
        public AssemblyDisposition(bool FullFFL, bool StickyDate, bool DYMO, int user_id, DataTable StoreInfoDT, bool Sound, string MachineID, bool Connected, bool nfaFeature)
        {
            DataAccess.Singleton017.Invoke(FullFFL);
            DataAccess.SingletonHolder37.Invoke(StickyDate);
            DataAccess.SingletonHolder51.Invoke(DYMO);
            DataAccess.SharedHolder03.Invoke(user_id);
            DataAccess.StoreInfoSetter.Invoke(StoreInfoDT);
            DataAccess.SoundOption.Invoke(Sound);
            DataAccess.SingletonHolder09.Invoke(MachineID);
            DataAccess.InstanceHolder075.Invoke(Connected);
            DataAccess.NfaFeatureSetter.Invoke(nfaFeature);
            // Runs after all nine setters, so any handler or control set up here can read the
            // stored options.
            InitializeComponent();
        }
        /// <summary>
        /// Builds one string from two values read out of a freshly filled table. The table is
        /// queried again on every read of this property, so repeated reads repeat the data access.
        /// </summary>
        private string BuildDisposedSummary
        {
            get
            {
                // The last argument turns a configured integer into a bool: zero gives false and
                // any other value, including a negative one, gives true.
                DataTable table = auditLog.FillPagedTable(DataAccess.ResourceStrings.GetString(88898), DataAccess.SingletonHolder0252.Invoke(), DataAccess.ConfigValues.GetInt(45768), string.Empty, string.Empty, DataAccess.ConfigValues.GetInt(45772) != 0);
                // The table goes through Singleton023 and SingletonHolder0282 with a configured
                // index, and RowFieldReader then reads a value under a resource-string key. The
                // second value below follows the same steps with its own index and key.
                object first = DataAccess.RowFieldReader.Call(DataAccess.SingletonHolder0282.Call(DataAccess.Singleton023.Call(table), DataAccess.ConfigValues.GetInt(45776)), DataAccess.ResourceStrings.GetString(88993));
                string firstText;
                // A missing value is kept as null text rather than converted, so InstanceHolder087
                // never receives null.
                if (first == null)
                {
                    firstText = null;
                }
                else
                {
                    firstText = DataAccess.InstanceHolder087.Call(first);
                }
                // The separator is placed between the two texts; it is read every time, like the
                // table.
                string separator = DataAccess.ResourceStrings.GetString(89020);
                object second = DataAccess.RowFieldReader.Call(DataAccess.SingletonHolder0282.Call(DataAccess.Singleton023.Call(table), DataAccess.ConfigValues.GetInt(45780)), DataAccess.ResourceStrings.GetString(89027));
                string secondText;
                if (second == null)
                {
                    secondText = null;
                }
                else
                {
                    secondText = DataAccess.InstanceHolder087.Call(second);
                }
                // Either text may be null here when its field was missing, and the combined result
                // depends on how InstanceHolder144 handles that.
                return DataAccess.InstanceHolder144.Invoke(firstText, separator, secondText);
            }
        }
        /// <summary>
        /// The steps run in a set order: the FMask must exist and be bound before the rest runs,
        /// and the selection handler is registered before LoadDisposalData, so a selection change
        /// raised while loading reaches OnFirearmsSelectionChanged.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The FMask is created from this form and bound back to it. OnFormClosed releases the
            // same instance.
            disposeForm = DataAccess.Singleton018.Invoke(this);
            DataAccess.MaskOwnerBinder.Call(disposeForm, this);
            // When the first flag is true, the switchPanel setting comes straight from a
            // configured integer, where non-zero means true. Otherwise it comes from the unsigned
            // comparison below.
            if (DataAccess.SingletonHolder041.Invoke())
            {
                DataAccess.InstanceHolder090.Call(switchPanel, DataAccess.ConfigValues.GetInt(45784) != 0);
            }
            else
            {
                // Both sides are compared as uint, so the result is true only when the flag gives
                // 1 and the configured value is 0. For example, a configured value of 0 with the
                // flag set gives 1 > 0, which is true. A configured value of 1 gives false
                // whatever the flag is. A negative value such as -1 becomes 4294967295, so the
                // result is always false.
                DataAccess.InstanceHolder090.Call(switchPanel, ((uint)(DataAccess.Singleton033.Invoke() ? 1 : 0) > (uint)DataAccess.ConfigValues.GetInt(45788)));
            }
            // The date input gets its value before any data is loaded.
            DataAccess.SharedHolder26.Call(dateDisposed, DataAccess.InstanceHolder094.Invoke());
            // The handler is registered on every load. Loading the same instance twice would pass
            // it to InstanceHolder139 twice.
            DataAccess.InstanceHolder139.Call(firearmsComboBox, new EventHandler(OnFirearmsSelectionChanged));
            LoadDisposalData();
            // The extra columns are added only when this flag is true, and only after
            // LoadDisposalData has run.
            if (DataAccess.SingletonHolder0013.Invoke())
            {
                CreateColumns();
            }
            // The state of the FFL validator is applied last, from a value read at this moment, so
            // it reflects the setting when the form opens.
            DataAccess.ControlStateSetter.Call(textBoxFFLValidator, DataAccess.Singleton104.Invoke());
        }
        private void OnFormClosed(object sender, EventArgs e)
        {
            // The FMask created in OnFormLoad is released here. The field is then cleared so that
            // nothing later can use the released instance.
            DataAccess.SingletonHolder03.Call(disposeForm);
            disposeForm = null;
            // Runs after the FMask is released, so the refresh does not take place while the FMask
            // is still held.
            RefreshFirearmControls();
        }
        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            // The help topic is worked out from this form instance at the time of the request and
            // passed straight on to be shown. The event arguments are not used.
            DataAccess.Singleton064.Call(DataAccess.HelpTopicResolver.Invoke(this));
        }
    }
}
