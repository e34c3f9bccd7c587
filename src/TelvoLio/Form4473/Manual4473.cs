/*
 * Manual4473 is a DotNetBar office form that gets ready to run in two steps. Its constructor reads
 * startup flags and a connection string from embedded data, passes the caller's store table,
 * sticky-date flag and user id to static holders, and then builds its controls. When the form
 * loads, it may set the lot and serial check boxes, applies a mask to the form, sets the date
 * input, and runs three queries on the same connection. The first two query results each feed a
 * combo box, and a table derived from each feeds a second combo box; the third result is kept in
 * storeInfoTable. The constructor must run before FormLoad, because dbConnection and the embedded
 * flags are set there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;

namespace TelvoLio.Form4473
{
	public partial class Manual4473 : OfficeForm
	{
		/// <summary>
		/// Created from this form during FormLoad and then called with the same form; it stays null
		/// until the load handler runs.
		/// </summary>
		private FMask formMask;
		/// <summary>
		/// Set in the constructor from an embedded integer, and true only when that integer is
		/// nonzero.
		/// </summary>
		private bool hasInitialized;
		private bool isReadOnly;
		/// <summary>
		/// Set in the constructor from an embedded integer rather than from any constructor
		/// argument.
		/// </summary>
		private int formId;
		/// <summary>
		/// These three strings start as empty rather than null, so they hold a non-null value from
		/// construction on.
		/// </summary>
		private string lastStoreCode;
		private string lastCustomerName;
		private string lastDocumentNumber;
		/// <summary>
		/// Built once in the constructor from an embedded string, and shared by all three queries
		/// in FormLoad.
		/// </summary>
		private DBConnect dbConnection;
		private bool initialized;
		/// <summary>
		/// Filled by the last query in FormLoad; the table passed to the constructor goes to a
		/// static holder, not to this field.
		/// </summary>
		private DataTable storeInfoTable;
		private DataTable customerTable;
		/// <summary>
		/// formTable and secondaryFormTable each come from a query in FormLoad, and formLinesTable
		/// and secondaryLinesTable are derived from them and bound to their own combo boxes.
		/// </summary>
		private DataTable formTable;
		private DataTable formLinesTable;
		private DataTable secondaryFormTable;
		private DataTable secondaryLinesTable;
		private Point idDialogPoint;
		private Point dragOrigin;
		private long runningTotal;
		private IContainer components;
		private PanelEx mainPanel;
		private TelvoLio.Controls.TextBoxBase ssnTextBox;
		private ButtonX nextButton;
		private ButtonX printButton;
		private LabelX dateLabel;
		private LabelX storeLabel;
		private DateTimeInput dateInput;
		private TelvoLio.Controls.TextBoxBase firstNameTextBox;
		private LabelX firstNameLabel;
		private TelvoLio.Controls.TextBoxBase lastNameTextBox;
		private TelvoLio.Controls.TextBoxBase addressTextBox;
		private LabelX addressLabel;
		private LabelX cityLabel;
		private LabelX stateLabel;
		private LabelX zipLabel;
		private LabelX phoneLabel;
		private TelvoLio.Controls.TextBoxBase checkedTextBox;
		private TelvoLio.Controls.TextBoxBase stateTextBox;
		private TelvoLio.Controls.TextBoxBase zipTextBox;
		private ComboBoxEx idTypeComboBox;
		private ComboItem idTypeItem1;
		private ComboItem idTypeItem2;
		private ComboItem idTypeItem3;
		private ComboItem idTypeItem4;
		private ComboItem idTypeItem5;
		private ComboItem idTypeItem6;
		private ComboItem idTypeItem7;
		private ComboItem idTypeItem8;
		private ComboItem idTypeItem9;
		private ComboItem idTypeItem10;
		private ComboItem idTypeItem11;
		private LabelX idTypeLabel;
		private LabelX idNumberLabel;
		private LabelX issueDateLabel;
		private LabelX expirationLabel;
		private LabelX birthDateLabel;
		private LabelX placeOfBirthLabel;
		private LabelX citizenshipLabel;
		private GroupPanel identityGroup;
		private GroupPanel addressGroup;
		private GroupPanel purchaseGroup;
		private GroupPanel detailsPanel;
		private DataGridViewX itemsGrid;
		private Highlighter validationHighlighter;
		private CheckBoxX optionCheckBox1;
		private CheckBoxX optionCheckBox2;
		private CheckBoxX optionCheckBox3;
		private CheckBoxX optionCheckBox4;
		private CheckBoxX optionCheckBox5;
		private CheckBoxX optionCheckBox6;
		private CheckBoxX optionCheckBox7;
		private ContextMenuStrip gridContextMenu;
		private ToolStripMenuItem deleteRowMenuItem;
		private ToolStripMenuItem clearRowMenuItem;
		private TelvoLio.Controls.ComboBoxBase formComboBox;
		private TelvoLio.Controls.TextBoxBase noteTextBox2;
		private TelvoLio.Controls.ComboBoxBase countryComboBox;
		private ComboBoxEx categoryCombo;
		private LabelX sexLabel;
		private LabelX raceLabel;
		private LabelX heightLabel;
		private ComboBoxEx codeCombo;
		private ComboItem raceItem1;
		private ComboItem raceItem2;
		private ComboItem raceItem3;
		private ComboItem raceItem4;
		private ComboItem raceItem5;
		private ComboItem raceItem6;
		private ComboItem raceItem7;
		private ComboItem raceItem8;
		private ComboItem raceItem9;
		private ComboItem raceItem10;
		private ComboItem raceItem11;
		private ComboItem raceItem12;
		private ComboBoxEx dateCombo2;
		private ComboBoxEx hairColorComboBox;
		private GroupPanel physicalGroup;
		private LabelX eyeColorLabel;
		private LabelX hairColorLabel;
		private TelvoLio.Controls.TextBoxBase weightTextBox;
		private TelvoLio.Controls.TextBoxBase amountTextBox;
		private GroupPanel miscGroup;
		private CheckBoxX isHispanicCheckBox;
		private CheckBoxX isOtherCheckBox;
		private LabelX miscLabel;
		private TelvoLio.Controls.TextBoxBase notesBox;
		private ComboBoxEx formLinesComboBox;
		private LabelX formLinesLabel;
		private LabelX formNumberLabel;
		private ComboBoxEx itemComboBox;
		private CheckBoxX useSecondaryCheckBox;
		private CheckBoxX keepOpenCheckBox;
		private LabelX secondaryLabel;
		private ComboBoxEx transferComboBox;
		private LabelX transferLabel;
		private LabelX signatureLabel;
		private LabelX witnessLabel;
		private LabelX dateOfSignLabel;
		private LabelX timeLabel;
		private ComboBoxEx idCombo;
		private ComboItem reasonItem1;
		private ComboItem reasonItem2;
		private ComboItem reasonItem3;
		private ComboItem reasonItem4;
		private ComboItem reasonItem5;
		private ComboItem reasonItem6;
		private ComboItem reasonItem7;
		private ComboItem reasonItem8;
		private ComboItem reasonItem9;
		private ComboItem reasonItem10;
		private ComboItem reasonItem11;
		private ComboItem reasonItem12;
		private ComboBoxEx dateCombo;
		private ComboBoxEx saleCodeComboBox;
		private LabelX saleCodeLabel;
		private TelvoLio.Controls.TextBoxBase noteTextBox;
		private TelvoLio.Controls.TextBoxBase saleNoteTextBox;
		private LabelX saleDateLabel;
		private LabelX saleNumberLabel;
		private TelvoLio.Controls.TextBoxBase codeTextBox;
		private LabelX saleTotalLabel;
		private BackgroundWorker backgroundWorker;
		private LabelX statusLabel;
		private LabelX progressLabel;
		private TelvoLio.Controls.TextBoxBase progressTextBox;
		private LabelX serialLabel;
		private CheckBoxX isSerialCheckBox;
		private CheckBoxX isLotCheckBox;
		private ComboBoxEx lotComboBox;
		private TelvoLio.Controls.ComboBoxBase lotTypeComboBox;
		private TelvoLio.Controls.ComboBoxBase manufacturerComboBox;
		private TelvoLio.Controls.ComboBoxBase lastComboBox;
		private DataGridViewTextBoxColumn itemNumberColumn;
		private DataGridViewTextBoxColumn descriptionColumn;
		private DataGridViewTextBoxColumn quantityColumn;
		private DataGridViewTextBoxColumn priceColumn;
		private DataGridViewCheckBoxXColumn selectedColumn;
		private DataGridViewTextBoxColumn serialColumn;
		private DataGridViewTextBoxColumn lotColumn;
		private DataGridViewTextBoxColumn unitColumn;
		private DataGridViewTextBoxColumn totalColumn;
		private LabelX totalsLabel;
		private TelvoLio.Controls.ComboBoxBase stateCodeComboBox;

		/// <summary>
		/// Win32 GetFocus returns the handle of the window that has keyboard focus in the calling
		/// thread's message queue, or zero when none does.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetFocus();

		/// <summary>
		/// The fields and the connection are set up before InitializeComponent, so they already
		/// exist when the designer code creates the controls. The three arguments go to static
		/// holders rather than to instance fields.
		/// </summary>
		public Manual4473(DataTable StoreInfoDT, bool StickyDate, int user_id)
		{
			this.hasInitialized = EmbeddedDataReader.ReadInt32(11316) != 0;
			this.formId = EmbeddedDataReader.ReadInt32(11320);
			this.lastStoreCode = string.Empty;
			this.lastCustomerName = string.Empty;
			this.lastDocumentNumber = string.Empty;
			this.dbConnection = new DBConnect(EmbeddedStringReader.ReadString(6377));
			StaticHolder129.Invoke(StoreInfoDT);
			StaticHolder106.Invoke(StickyDate);
			Sentinel74.Invoke(user_id);
			this.InitializeComponent();
		}

		/// <summary>
		/// Load handler that runs after the constructor, so dbConnection is ready for the queries
		/// below. Each table step follows one pattern: run the query, get a row from the result,
		/// pass the table's binding source with that row and an embedded integer to a helper,
		/// process the table, then bind it to a combo box.
		/// </summary>
		private void FormLoad(object sender, EventArgs e)
		{
			// A chain of calls starting from a singleton value ends in a true or false test. Only
			// when it is true are two properties set on each check box from embedded flags, the
			// lot box first and then the serial box.
			if (Holder035.Invoke(SingletonHolder063.Call(SingletonHolder0552.Call(Sentinel128.Call(App.Singletons.BindingSource.Call(SingletonHolder1332.Invoke()), EmbeddedDataReader.ReadInt32(3936)), EmbeddedStringReader.ReadString(18759))), EmbeddedStringReader.ReadString(7686)))
			{
				StaticHolder126.Call(this.isLotCheckBox, EmbeddedDataReader.ReadInt32(3940) != 0);
				SingletonHolder1103.Call(this.isLotCheckBox, EmbeddedDataReader.ReadInt32(3944) != 0);
				StaticHolder126.Call(this.isSerialCheckBox, EmbeddedDataReader.ReadInt32(3948) != 0);
				SingletonHolder1103.Call(this.isSerialCheckBox, EmbeddedDataReader.ReadInt32(3952) != 0);
			}
			// The mask is created from this form and then called with the same form, so the
			// creation has to come first.
			this.formMask = SingletonHolder1033.Invoke(this);
			InstanceHolder081.Call(this.formMask, this);
			// Each of the two calls on the date input gets its own call to the same singleton
			// accessor, rather than one shared value.
			SingletonHolder1172.Call(this.dateInput, SingletonHolder0423.Invoke());
			StaticHolder57.Call(this.dateInput, SingletonHolder0423.Invoke());
			// The query takes an embedded string, two embedded integers, three empty strings and
			// an embedded flag, and its result replaces formTable.
			this.formTable = SingletonHolder1133.Call(this.dbConnection, EmbeddedStringReader.ReadString(18780), EmbeddedDataReader.ReadInt32(3956), EmbeddedDataReader.ReadInt32(3960), "", "", "", EmbeddedDataReader.ReadInt32(3964) != 0);
			DataRow row = Holder038.Call(this.formTable);
			Holder041.Call(App.Singletons.BindingSource.Call(this.formTable), row, EmbeddedDataReader.ReadInt32(3968));
			InstanceHolder020.Call(this.formTable);
			DefaultHolder136.Call(this.transferComboBox, this.formTable);
			// The lines table is derived only after formTable has gone through the row, binding
			// and processing steps above, and it then feeds its own combo box.
			this.formLinesTable = SingletonHolder061.Call(this.formTable);
			DefaultHolder136.Call(this.formLinesComboBox, this.formLinesTable);
			// Same sequence for the secondary table, which feeds categoryCombo directly and
			// itemComboBox through its derived table.
			this.secondaryFormTable = SingletonHolder1133.Call(this.dbConnection, EmbeddedStringReader.ReadString(18905), EmbeddedDataReader.ReadInt32(3972), EmbeddedDataReader.ReadInt32(3976), "", "", "", EmbeddedDataReader.ReadInt32(3980) != 0);
			row = Holder038.Call(this.secondaryFormTable);
			Holder041.Call(App.Singletons.BindingSource.Call(this.secondaryFormTable), row, EmbeddedDataReader.ReadInt32(3984));
			InstanceHolder020.Call(this.secondaryFormTable);
			DefaultHolder136.Call(this.categoryCombo, this.secondaryFormTable);
			this.secondaryLinesTable = SingletonHolder061.Call(this.secondaryFormTable);
			DefaultHolder136.Call(this.itemComboBox, this.secondaryLinesTable);
			// lotComboBox first gets an embedded flag and then a null argument in place of a
			// table.
			SingletonHolder1103.Call(this.lotComboBox, EmbeddedDataReader.ReadInt32(3988) != 0);
			DefaultHolder136.Call(this.lotComboBox, null);
			// The store query runs last; its result is stored but bound to no control in this
			// method.
			this.storeInfoTable = SingletonHolder1133.Call(this.dbConnection, EmbeddedStringReader.ReadString(19030), EmbeddedDataReader.ReadInt32(3992), EmbeddedDataReader.ReadInt32(3996), "", "", "", EmbeddedDataReader.ReadInt32(4000) != 0);
		}
	}
}
