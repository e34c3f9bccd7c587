/*
 * A Windows Forms user control that prepares an acquisition entry screen. The constructor draws a
 * random assembly id from a configured range and applies reflection-driven settings to nine panels
 * after the designer has built them. On load it fills the inputs from configuration values and
 * database lookups, subscribes to firearm selection changes, then calls the form, data-binding and
 * label-printer setup in that order. When the hosting form starts closing, the id drawn at
 * construction is passed back to the data-access object for removal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using DYMO.Label.Framework;
using TelvoLio.Controls;

namespace TelvoLio.AssemblyAcquire
{
	public partial class AcquireUC : UserControl
	{
		/// <summary>
		/// Shared data-access object for every lookup in HandleLoad, and for releasing assemblyId
		/// when the hosting form closes.
		/// </summary>
		private SqlDataAccess acquisitionLog;

		private int rowLimit;

		private DataTable acquireTable2;

		private DataTable acquireTable3;

		private DataTable inventoryTable;

		private DataTable manufacturerTable;

		private DataTable acquireTable;

		private bool validAcquire;

		private bool isLoaded;

		/// <summary>
		/// Set once per control instance in the constructor and never reassigned here, so
		/// HandleFormClosing removes the same value that was drawn.
		/// </summary>
		private int assemblyId;

		private Point dragOffset;

		private ILabel labelPreview;

		private bool hasVendorData;

		private bool isDetailsShown;

		private bool isReadOnly;

		private long accumulatedTotal;

		private IContainer components;

		private ComboBoxBase stateComboBox;

		private LabelX stateLabel;

		private TelvoLio.Controls.TextBoxBase nameTextBox;

		private TelvoLio.Controls.TextBoxBase addressTextBox;

		private TelvoLio.Controls.TextBoxBase zipTextBox;

		private LabelX nameLabel;

		private LabelX addressLabel;

		private LabelX licenseLabel;

		private LabelX dateLabel;

		private LabelX serialLabel;

		private LabelX manufacturerLabel;

		private ComboBoxBase cityComboBox;

		private ComboBoxBase comboCountry;

		private ComboBoxFirearms comboFirearms;

		private Panel typePanel;

		private LabelX fflLabel;

		private TelvoLio.Controls.TextBoxBase fflNumberBox;

		private DateTimeInput dateBox;

		private LabelX dateCaption;

		private LabelX fflCaption;

		public TextBoxFFLValidator textBoxFFLValidator;

		private CircularProgress loadingSpinner;

		public DateTimeInput dateAcquire;

		private DateTimeInput dateDisposed;

		private LabelX secondDateLabel;

		private LabelX statusLabel;

		private PanelEx contentPanel;

		private LabelX detailsLabel;

		private Panel panelDetails;

		private TextBoxSNValidator serialNumberValidator;

		private ComboBoxFirearms firstFirearmBox;

		private ComboBoxFirearms fifthFirearmBox;

		private ComboBoxFirearms modelCombo;

		private ComboBoxFirearms calibreCombo;

		private ComboBoxFirearms fifthFirearmCombo;

		private ComboBoxFirearms barrelCombo;

		private ComboBoxFirearms finishCombo;

		private DataGridViewX assembliesGrid;

		private Panel gridPanel;

		private ExpandablePanel firstExpandable;

		private ExpandablePanel expandableDetails;

		private SuperTooltip tooltip;

		private GroupPanel firstGroup;

		private ButtonX firstButton;

		private ButtonX secondButton;

		private ButtonX thirdButton;

		private Panel footerPanel;

		private SwitchButton autoRenewSwitch;

		private LabelX switchLabel;

		private LabelX switchHintLabel;

		private NumericUpDown quantityInput;

		private GroupPanel firearmsPanel;

		private DevComponents.DotNetBar.Controls.TextBoxX acquiredSummaryBox;

		private DevComponents.DotNetBar.Controls.TextBoxX manufacturerBox;

		private LabelX noteLabel;

		private LabelX manufacturerCaption;

		private DevComponents.DotNetBar.Controls.TextBoxX noteTextBox;

		private LabelX quantityLabel;

		private DevComponents.DotNetBar.Controls.TextBoxX modelBox;

		private LabelX modelLabel;

		private ContextMenuStrip rowMenu;

		private ToolStripMenuItem deleteMenuItem;

		private ToolStripMenuItem copyMenuItem;

		public ButtonX buttonAddFirearm;

		private LabelX countLabel;

		private Highlighter validationHighlighter;

		private DataGridViewTextBoxColumn ColumnSerialNumber;

		private DataGridViewTextBoxColumn ColumnManufacturer;

		private DataGridViewTextBoxColumn ColumnModel;

		private DataGridViewTextBoxColumn ColumnCaliber;

		private DataGridViewTextBoxColumn ColumnType;

		private DataGridViewTextBoxColumn ColumnAction;

		private DataGridViewTextBoxColumn ColumnBarrel;

		private DataGridViewTextBoxColumn ColumnQuantity;

		private DataGridViewTextBoxColumn ColumnNote;

		private DataGridViewTextBoxColumn ColumnDate;

		private DataGridViewTextBoxColumn ColumnFflNumber;

		private DataGridViewTextBoxColumn ColumnSupplier;

		private DataGridViewTextBoxColumn ColumnStatus;

		private DataGridViewTextBoxColumn ColumnCount;

		private DataGridViewTextBoxColumn ColumnPrice;

		private DataGridViewTextBoxColumn ColumnLicense;

		private DataGridViewTextBoxColumn ColumnRegister;

		private DataGridViewTextBoxColumn ColumnTransfer;

		private DataGridViewTextBoxColumn ColumnOwner;

		private DataGridViewTextBoxColumn ColumnId;

		private ComboBoxFirearms eighthFirearmBox;

		/// <summary>
		/// Win32 GetFocus returns the handle of the focused window on the calling thread's message
		/// queue, or IntPtr.Zero if that queue has no focused window.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetFocus();

		public AcquireUC()
		{
			acquisitionLog = new SqlDataAccess();
			rowLimit = ConfigValues.GetInt(57224);
			acquireTable = new DataTable();
			// Random.Next excludes its upper bound, so bounds 100 and 200 give 100 to 199. It
			// throws ArgumentOutOfRangeException if the first configured value exceeds the second.
			assemblyId = new Random().Next(ConfigValues.GetInt(57228), ConfigValues.GetInt(57232));
			InitializeComponent();
			// These calls must follow InitializeComponent, because the panels are created there
			// and would still be null before it runs.
			SetPanelMember(expandableDetails, 57236);
			SetPanelMember(firstExpandable, 57252);
			SetPanelMember(gridPanel, 57268);
			SetPanelMember(footerPanel, 57284);
			SetPanelMember(panelDetails, 57300);
			SetPanelMember(typePanel, 57316);
			SetPanelMember(contentPanel, 57332);
			SetPanelMember(firearmsPanel, 57348);
			SetPanelMember(firstGroup, 57364);
		}

		/// <summary>
		/// Reads four configuration values at key, key+4, key+8 and key+12: the binding flags, the
		/// argument array length, the slot that receives the boolean, and the boolean (non-zero
		/// means true). For key 57236 it reads 57236, 57240, 57244 and 57248, so keys spaced 16
		/// apart never overlap. The configured slot must be smaller than the array length, and
		/// target must accept the Panel member, or reflection throws.
		/// </summary>
		private static void SetPanelMember(Control target, int key)
		{
			object[] args = new object[ConfigValues.GetInt(key + 4)];
			args[ConfigValues.GetInt(key + 8)] = ConfigValues.GetInt(key + 12) != 0;
			typeof(Panel).InvokeMember(ResourceStrings.GetString(154961), (BindingFlags)ConfigValues.GetInt(key), null, target, args);
		}

		public bool ValidAcquireUC
		{
			get
			{
				return validAcquire;
			}
			set
			{
				validAcquire = value;
			}
		}

		/// <summary>
		/// Exposes acquireTable2, not the acquireTable created in the constructor. It stays null
		/// until a caller assigns it.
		/// </summary>
		public DataTable AcquireDT
		{
			get
			{
				return acquireTable2;
			}
			set
			{
				acquireTable2 = value;
			}
		}

		/// <summary>
		/// Walks up from this control on every access, so it reflects the current parent chain.
		/// </summary>
		public Form MainParentForm => FindParentForm(this);

		private void HandleLoad(object sender, EventArgs e)
		{
			// Set before ValidateAcquireDate runs, so validation checks today's date and not the
			// designer default.
			dateAcquire.Value = DateTime.Now;
			panelDetails.Visible = ConfigValues.GetInt(51872) != 0;
			expandableDetails.Expanded = ConfigValues.GetInt(51876) != 0;
			LoadDTUC();
			ValidateAcquireDate();
			ControlStateSetter.Apply(textBoxFFLValidator, Singleton104.Get());
			// The boolean becomes 1 or 0 before the comparison. With a configured threshold of 0,
			// the footer shows only when the singleton returns true.
			footerPanel.Visible = (Singleton033.Get() ? 1 : 0) > ConfigValues.GetInt(51880);
			string savedCountry = acquisitionLog.ExecuteStringQuery(ResourceStrings.GetString(150549));
			// Only an exact empty string falls back to the resource default. Any other result is
			// shown unchanged.
			comboCountry.Text = (savedCountry != string.Empty) ? savedCountry : ResourceStrings.GetString(45817);
			// Copies the country text after the fallback, so both boxes show the same value.
			manufacturerBox.Text = comboCountry.Text;
			modelBox.Text = ResourceStrings.GetString(32705);
			quantityLabel.Visible = ConfigValues.GetInt(51884) != 0;
			noteTextBox.Visible = ConfigValues.GetInt(51888) != 0;
			// Any failure, in the query or in the conversion, is swallowed, and the switch keeps
			// its designer value.
			try
			{
				autoRenewSwitch.Value = Convert.ToBoolean(acquisitionLog.ExecuteParameterizedQuery(SingletonHolder0252.Get(), ResourceStrings.GetString(150580)));
			}
			catch
			{
			}
			try
			{
				// A value outside the NumericUpDown Minimum–Maximum range throws
				// ArgumentOutOfRangeException, which the empty catch also absorbs.
				quantityInput.Value = Convert.ToInt32(acquisitionLog.ExecuteParameterizedQuery(SingletonHolder0252.Get(), ResourceStrings.GetString(150611)));
			}
			catch
			{
			}
			// The index is set before the handler is attached on the following lines, so this
			// initial selection does not run OnFirearmSelectionChanged.
			comboFirearms.SelectedIndex = ConfigValues.GetInt(51892);
			SingletonHolder0442.Apply(comboFirearms);
			comboFirearms.SelectedIndexChanged += OnFirearmSelectionChanged;
			typePanel.Visible = ConfigValues.GetInt(51896) != 0;
			LoadForm();
			LoadDataBindings();
			InitializeLabelPrinter();
			// FindForm returns null when the control is not hosted on a form, so the control must
			// already sit on a form when Load fires.
			FindForm().FormClosing += HandleFormClosing;
		}

		/// <summary>
		/// Runs on every FormClosing event raised by the hosting form and releases the id drawn in
		/// the constructor.
		/// </summary>
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			acquisitionLog.RemoveItem(assemblyId);
		}
	}
}
