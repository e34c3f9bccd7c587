/*
 * Declares the fields of a partial DotNetBar OfficeForm and holds no logic of its own. It imports
 * the Win32 GetFocus function, keeps data state (DataTables, flags, counters, screen points and a
 * remoting client object), and keeps references to the controls of a multi-page wizard.
 * Reference-type fields here start as null, bools as false, numbers as zero and Points as (0,0),
 * so the other members of the partial class share this state and must assign a field before
 * reading it.
 */
#region Related components

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;

#endregion

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelvoLio.Form4473  
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// The user32 GetFocus function returns the handle of the window with keyboard focus in the
        /// calling thread's message queue, or IntPtr.Zero when that queue has no focused window. It
        /// must be called on the UI thread to see this form's controls. CharSet.Auto has no effect
        /// here because the signature passes no strings.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        #region Data Members

        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int recordId;
        private bool alertShown;
        /// <summary>
        /// Starts false, so the form begins in its editable state unless something sets this.
        /// </summary>
        private bool isReadOnlyMode;
        /// <summary>
        /// Each of these DataTable fields is null until assigned, so any read before assignment
        /// must check for null.
        /// </summary>
        private DataTable sellerTable;
        private DataTable buyerTable;
        private DataTable firearmTable;
        private DataTable itemTable;
        private DataTable auditTable;
        private DataTable questionTable;
        private DataTable ammunitionTable;
        private DataTable ProfileTable;
        /// <summary>
        /// The type is declared outside this file. The field is null until an instance is assigned.
        /// </summary>
        private TelvoLio.Remotable.ClientRemotableObject remotableClient;
        private int Step;
        private DataGridViewX dataGrid;
        /// <summary>
        /// System.Drawing.Point is a struct, so assigning one of these copies the coordinates
        /// rather than sharing them. An unset point reads as (0,0), not null.
        /// </summary>
        private System.Drawing.Point dialogPoint;
        private System.Drawing.Point dialogLocation;
        /// <summary>
        /// A long rather than an int, so it cannot wrap after about 2.1 billion increments as an
        /// int would.
        /// </summary>
        private long alertCount;
        private bool isDirty;
        private bool cleanupRequired;
        /// <summary>
        /// Like the other DataTable fields, this starts as null.
        /// </summary>
        private DataTable summaryTable;

        #endregion

        #region Controls

        /// <summary>
        /// Components added to an IContainer are disposed when the container is disposed.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The wizard displays its pages in the order of its own page collection. The order of the
        /// WizardPage fields below has no effect on that.
        /// </summary>
        private DevComponents.DotNetBar.Wizard formWizard;
        private WizardPage entryPage;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so its handlers can touch controls
        /// directly, but a long handler will stall the form.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private StyleManager styleManager;
        private DataGridViewX SummaryGrid;
        private WizardPage summaryPage2;
        private PictureBox HeaderIcon;
        private LabelX sellerHeaderLabel;
        /// <summary>
        /// TextBoxX.Text is a string, so dates, phone numbers and numeric values typed into these
        /// boxes reach code as text and must be parsed before use.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX searchTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerLicenseTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerAddressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerCityTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerStateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerZipTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPhoneTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerFaxTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmailTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerTaxIdTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerDealerNumberTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerExpirationTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerCountyTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerContactTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerTitleTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSignatureTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSignatureDateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerNotesTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerMiddleNameTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSuffixTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerBirthDateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerHeightTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerWeightTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEyeColorTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerHairColorTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerRaceTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSexTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerCitizenshipTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerAliasTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerIdNumberTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerIdIssuerTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerIdExpiryTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerOccupationTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmployerTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmployerAddressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmployerCityTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmployerStateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerEmployerZipTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSsnTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPrimaryPhoneTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerSecondaryPhoneTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerMobileTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerWorkPhoneTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerBirthPlaceTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerBirthStateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerBirthCountryTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerMaidenNameTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPreviousNameTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPreviousAddressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPreviousCityTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPreviousStateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerPreviousZipTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerReferenceTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerReferencePhoneTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerReferenceAddressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX sellerReferenceCityTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX firstNameBox;
        /// <summary>
        /// This is the only public control field in the list, so code outside the class can read or
        /// change it directly.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX _1_Last_name;
        private WizardPage reviewPage;
        private PictureBox SecondHeaderIcon;
        /// <summary>
        /// buyerNameTextBox and buyerNameBox (below) are two separate controls, so code must use
        /// the intended one.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX buyerNameTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerLicenseTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerAddressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerCityTextBox;
        private TelvoLio.Controls.ComboBoxBase buyerStateComboBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerNameBox;
        /// <summary>
        /// The birth date is spread over a text box here and the birthDayBox and birthMonthBox
        /// combos below, each holding part of the input separately.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX birthDateBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerEmailTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX addressBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerBirthDateTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerIdNumberTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX buyerIdIssuerTextBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx stateCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx birthDayBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx birthMonthBox;
        private DevComponents.DotNetBar.Controls.TextBoxX addressBox2;
        private TelvoLio.Controls.ComboBoxBase baseComboBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx buyerIdTypeComboBox;
        private LinkLabel buyerHelpLink;
        private WizardPage sellerPage;
        private PictureBox FirstStepIcon;
        /// <summary>
        /// dataGrid2 is distinct from the dataGrid field among the data members and from
        /// SummaryGrid and ProductGrid.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGrid2;
        private DevComponents.DotNetBar.Controls.TextBoxX ageBox;
        private DevComponents.DotNetBar.Controls.TextBoxX StatusBox;
        private DevComponents.DotNetBar.Controls.TextBoxX NoteBox;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx firearmDescriptionBox;
        private DevComponents.DotNetBar.Controls.TextBoxX addressTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX descriptionBox;
        private DevComponents.DotNetBar.Controls.TextBoxX firearmImporterTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX expiryBox;
        private CustomValidator firearmValidator;
        private LinkLabel firearmHelpLink;
        private LinkLabel firearmClearLink;
        private DevComponents.DotNetBar.Controls.TextBoxX firearmNotesTextBox;
        private DevComponents.DotNetBar.LabelX firearmCountLabel;
        private DevComponents.DotNetBar.LabelX TitleLabel;
        /// <summary>
        /// A ContextMenuStrip appears only when assigned to a control's ContextMenuStrip property
        /// or shown explicitly with Show.
        /// </summary>
        private ContextMenuStrip actionMenu;
        private ToolStripMenuItem firearmDeleteMenuItem;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboCategory;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboSubCategory;
        private DevComponents.DotNetBar.Controls.ComboBoxEx birthStateCombo;
        private ButtonX addFirearmButton;
        private DevComponents.DotNetBar.Controls.TextBoxX firearmSearchTextBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx citizenshipCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx firearmBarrelComboBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx commentCombo;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem gridCopyMenuItem;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboRecords;
        /// <summary>
        /// FirstStepIcon through ThirteenthStepIcon make thirteen separate PictureBox fields,
        /// declared out of order.
        /// </summary>
        private PictureBox SecondStepIcon;
        private PictureBox ThirdStepIcon;
        private PictureBox TwelfthStepIcon;
        private PictureBox EleventhStepIcon;
        private PictureBox TenthStepIcon;
        private PictureBox NinthStepIcon;
        private PictureBox EighthStepIcon;
        private PictureBox SeventhStepIcon;
        private PictureBox SixthStepIcon;
        private PictureBox FifthStepIcon;
        private PictureBox FourthStepIcon;
        /// <summary>
        /// With entryPage, summaryPage2, reviewPage, sellerPage and summaryPage, this is one of six
        /// WizardPage fields.
        /// </summary>
        private WizardPage transfereePage;
        /// <summary>
        /// contentPanel (TableLayoutPanel) and ContentPanel (PanelEx, below) differ only in letter
        /// case. C# treats them as two distinct fields of different types.
        /// </summary>
        private TableLayoutPanel contentPanel;
        private ToolStripMenuItem saveFormMenuItem;
        private ButtonX addTransfereeButton;
        private PanelEx ContentPanel;
        /// <summary>
        /// The DotNetBar Slider, SwitchButton and CircularProgress controls each hold their own
        /// value. Nothing in this file links them to refreshTimer.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider intervalSlider;
        private LabelX transfereeStatusLabel;
        private SwitchButton autoSwitch;
        private CircularProgress intervalProgress;
        private ButtonX checkButton;
        private LabelX checkResultLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX checkResultTextBox;
        private LabelX checkDescriptionLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx sellerComboBox;
        private PictureBox FirstPanelIcon;
        private ToolStripMenuItem checkMenuItem;
        private TableLayoutPanel LayoutTable;
        private DevComponents.DotNetBar.Controls.DataGridViewX ProductGrid;
        private ContextMenuStrip checkContextMenu;
        private ToolStripMenuItem checkEditMenuItem;
        private ToolStripMenuItem checkDeleteMenuItem;
        /// <summary>
        /// A DataGridView column object can belong to only one grid at a time. Adding one of these
        /// to a second grid throws InvalidOperationException.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkColumnUser;
        private ToolStripMenuItem checkSaveMenuItem;
        private TextBoxX checkSearchTextBox;
        private TextBoxX checkFilterTextBox;
        private TextBoxX NameBox;
        private TextBoxX checkAmountTextBox;
        private LabelX SubtitleLabel;
        /// <summary>
        /// These are the same DataGridViewTextBoxColumn type as the fully qualified declarations
        /// above, written without the namespace.
        /// </summary>
        private DataGridViewTextBoxColumn checkColumnSelected;
        private DataGridViewTextBoxColumn checkColumnPrice;
        private DataGridViewTextBoxColumn checkColumnQuantity;
        private DataGridViewTextBoxColumn checkColumnTotal;
        /// <summary>
        /// This column uses the DotNetBar check box column type, unlike the text columns around it.
        /// </summary>
        private DataGridViewCheckBoxXColumn checkColumnApproved;
        private DataGridViewTextBoxColumn checkColumnCode;
        private DataGridViewTextBoxColumn checkColumnDescription;
        private DataGridViewTextBoxColumn checkColumnVendor;
        private DataGridViewTextBoxColumn checkColumnLocation;
        private TextBoxX checkBarcodeTextBox;
        private TextBoxX checkReferenceTextBox;
        private PictureBox ThirteenthStepIcon;
        /// <summary>
        /// SwitchButton exposes its on or off state as a bool Value.
        /// </summary>
        private SwitchButton checkEnabledSwitch;
        private LabelX checkCountLabel;
        private DataGridViewTextBoxColumn checkColumnId;
        private DataGridViewTextBoxColumn checkColumnCreated;
        private DataGridViewTextBoxColumn checkColumnModified;
        private DataGridViewTextBoxColumn checkColumnOwner;
        private DataGridViewTextBoxColumn checkColumnBranch;
        private DataGridViewTextBoxColumn checkColumnRegion;
        private DataGridViewTextBoxColumn checkColumnCounty;
        private DataGridViewTextBoxColumn checkColumnZone;
        private DataGridViewTextBoxColumn checkColumnSequence;
        private DataGridViewTextBoxColumn checkColumnRemarks;
        private DataGridViewTextBoxColumn checkColumnSource;
        private DataGridViewTextBoxColumn checkColumnTarget;
        private DataGridViewTextBoxColumn checkColumnGroup;
        private DataGridViewTextBoxColumn checkColumnLevel;
        private DataGridViewTextBoxColumn checkColumnStage;
        private DataGridViewTextBoxColumn checkColumnPriority;
        private DataGridViewTextBoxColumn checkColumnCategory;
        private DataGridViewTextBoxColumn checkColumnSubcategory;
        /// <summary>
        /// summaryPage and summaryPage2 are separate wizard pages.
        /// </summary>
        private WizardPage summaryPage;
        private TableLayoutPanel summaryLayout;
        private TextBoxX summaryNameTextBox;
        private TextBoxX summaryLicenseTextBox;
        private TextBoxX summaryFirearmCountTextBox;
        private TextBoxX summaryTotalTextBox;
        /// <summary>
        /// The date is again held as text, so it is not a DateTime value.
        /// </summary>
        private TextBoxX summaryDateTextBox;
        private LabelX summaryDateLabel;
        private TextBoxX summaryNotesTextBox;
        private TextBoxX summaryReferenceTextBox;
        private LabelX summaryReferenceLabel;
        /// <summary>
        /// summaryPanelA through summaryPanelF make six panels, and summaryCheckA through
        /// summaryCheckL make twelve check boxes. Their names do not show which check box sits in
        /// which panel.
        /// </summary>
        private PanelEx summaryPanelA;
        private LabelX summaryLabelA;
        private CheckBoxX summaryCheckA;
        private LabelX summaryLabelB;
        private CheckBoxX summaryCheckB;
        private PanelEx summaryPanelB;
        private LabelX summaryLabelC;
        private CheckBoxX summaryCheckC;
        private LabelX summaryLabelD;
        private CheckBoxX summaryCheckD;
        private PanelEx summaryPanelC;
        private LabelX summaryLabelE;
        private CheckBoxX summaryCheckE;
        private LabelX summaryLabelF;
        private CheckBoxX summaryCheckF;
        private PanelEx summaryPanelD;
        private LabelX summaryLabelG;
        private CheckBoxX summaryCheckG;
        private LabelX summaryLabelH;
        private CheckBoxX summaryCheckH;
        private PanelEx summaryPanelE;
        private LabelX summaryLabelI;
        private CheckBoxX summaryCheckI;
        private LabelX summaryLabelJ;
        private CheckBoxX summaryCheckJ;
        /// <summary>
        /// labelTitle is distinct from TitleLabel above, and labelSubtitle below is distinct from
        /// SubtitleLabel.
        /// </summary>
        private LabelX labelTitle;
        private LabelX summaryLabelL;
        private LabelX summaryLabelM;
        private LabelX summaryLabelN;
        private LabelX summaryLabelO;
        private LabelX summaryLabelP;
        private LabelX summaryLabelQ;
        private TextBoxX summaryAmountTextBox;
        private LabelX summaryLabelR;
        private LabelX summaryLabelS;
        private LabelX summaryLabelT;
        private LabelX summaryLabelU;
        private PanelEx summaryPanelF;
        private LabelX summaryLabelV;
        private CheckBoxX summaryCheckK;
        private LabelX summaryLabelW;
        private CheckBoxX summaryCheckL;
        private LabelX summaryLabelX;
        private LabelX summaryLabelY;
        private LabelX summaryLabelZ;
        private LabelX summaryLabelAa;
        private LabelX labelSubtitle;
        private LabelX summaryLabelAc;
        private LabelX summaryLabelAd;
        private LabelX summaryLabelAe;
        private LabelX summaryLabelAf;
        private LabelX summaryLabelAg;
        /// <summary>
        /// A second total box, separate from summaryTotalTextBox.
        /// </summary>
        private TextBoxX summaryTotalTextBox2;
        private LabelX summaryLabelAh;
        private LabelX summaryLabelAi;
        private LabelX summaryLabelAj;
        /// <summary>
        /// questionCheckA through questionCheckK make eleven check boxes. A CheckBoxX starts
        /// unchecked unless its Checked state is set.
        /// </summary>
        private CheckBoxX questionCheckA;
        private CheckBoxX questionCheckB;
        private CheckBoxX questionCheckC;
        private CheckBoxX questionCheckD;
        private CheckBoxX questionCheckE;
        private CheckBoxX questionCheckF;
        private CheckBoxX questionCheckG;
        private CheckBoxX questionCheckH;
        private CheckBoxX questionCheckI;
        private CheckBoxX questionCheckJ;
        private CheckBoxX questionCheckK;
        /// <summary>
        /// There are eleven plain WinForms RichTextBox fields, noteRichBox1 through noteRichBox11,
        /// separate from the DotNetBar RichTextBoxEx used for firearmDescriptionBox.
        /// </summary>
        private RichTextBox noteRichBox1;
        private RichTextBox noteRichBox2;
        private RichTextBox noteRichBox3;
        private RichTextBox noteRichBox4;
        private RichTextBox noteRichBox5;
        private RichTextBox noteRichBox6;
        private RichTextBox noteRichBox7;
        private RichTextBox noteRichBox8;
        private RichTextBox noteRichBox9;
        private RichTextBox noteRichBox10;
        private RichTextBox noteRichBox11;

        #endregion Controls
    }
}
