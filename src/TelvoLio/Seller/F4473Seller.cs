/*
 * Declares the fields of a DotNetBar OfficeForm that runs a multi-page Wizard for entering and
 * reviewing transfer records, and imports one Win32 function. The first group holds the working
 * data: flags and counters, the current F4473 and CT4473 records, the store and user, and lookup
 * lists of states, military bases, firearm types, available serials and responsible persons. The
 * second group holds the form's controls, including wizard pages, several DataGridViewX grids with
 * their columns, context menus, two WinForms timers and the interval and switch controls. None of
 * these fields has an initializer, so each starts at its type's default until something assigns
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Starts false, like every bool field here, until assigned.
        /// </summary>
        private bool GeneratePdf;

        private bool isReadOnly;

        /// <summary>
        /// The only public field besides the extern import, so code outside the form can read or
        /// write it directly; it starts at 0.
        /// </summary>
        public int interval;

        private int alertCount;

        /// <summary>
        /// Defaults to 0, so a 0 here cannot be told apart from "nothing selected" unless 0 is
        /// never a real id.
        /// </summary>
        private int SelectedFirearmId;

        /// <summary>
        /// C# is case-sensitive, so this field and firearmGrid further down are two separate
        /// DataGridViewX references. Mixing up the casing compiles, but it silently targets the
        /// other grid.
        /// </summary>
        private DataGridViewX FirearmGrid;

        /// <summary>
        /// Starts null, so any member access on it before assignment throws a
        /// NullReferenceException.
        /// </summary>
        private F4473 currentForm;

        private Status_Model statusModel;

        /// <summary>
        /// Every List field in this group starts null rather than empty. Calling Count or foreach
        /// on one before assignment throws, while an assigned empty list simply yields no items.
        /// </summary>
        private List<TempFirearm_Model> tempFirearms;

        private List<AvailableSN_Model> availableSerials;

        private List<ATFFirearmType_Model> firearmTypes;

        private List<State_Model> states;

        private List<MilitaryBase_Model> militaryBases;

        private List<Responsible_Person_Model> responsiblePersons;

        /// <summary>
        /// A single model instance rather than a list, so only one such record is held at a time.
        /// It is null until assigned.
        /// </summary>
        private NFA_Info_Model nfaInfo;

        private Store_Model currentStore;

        private User_Model currentUser;

        /// <summary>
        /// Kept separately from currentForm, so the form holds a CT4473 and an F4473 object at the
        /// same time, each with its own lifetime.
        /// </summary>
        private CT4473 TransferRecord;

        /// <summary>
        /// A plain int counter starting at 0. Nothing in its declaration limits its range or guards
        /// against overflow.
        /// </summary>
        private int matchingCount;

        /// <summary>
        /// Fully qualified because System.Drawing is not among the using directives. Its default is
        /// Point.Empty, which is (0, 0), a real screen coordinate, so it cannot signal "no position
        /// recorded".
        /// </summary>
        private System.Drawing.Point lastMouseLocation;

        /// <summary>
        /// SortOrder.None has the value 0, so this field and the two sort fields below start as
        /// None, not Ascending or Descending, until assigned.
        /// </summary>
        private System.Windows.Forms.SortOrder sortOrderFirst;

        private System.Windows.Forms.SortOrder personsSortOrder;

        private System.Windows.Forms.SortOrder historySortOrder;

        /// <summary>
        /// Starts at 0, and 0 is a valid DataGridView row index. A default value here therefore
        /// reads as "first row" rather than "no click yet", and the same holds for LastClickColumn.
        /// </summary>
        private int LastClickRow;

        private int LastClickColumn;

        /// <summary>
        /// An int rather than a MouseButtons value, so any comparison against mouse buttons has to
        /// convert between the two. It starts at 0, which equals MouseButtons.None.
        /// </summary>
        private int LastClickButton;

        /// <summary>
        /// A container for non-visual components such as the timers and context menus declared
        /// below, so they can be disposed along with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The three ContextMenuStrip fields each come with their own menu items: one for
        /// single-cell copy, one for row copy, edit and insert, and one for column copy, paste and
        /// insert.
        /// </summary>
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem cellCopyItem;
        private ContextMenuStrip rowContextMenu;
        private ToolStripMenuItem rowCopyItem;
        private ToolStripMenuItem rowEditItem;
        private ToolStripMenuItem rowInsertItem;
        private ContextMenuStrip itemContextMenu;
        private ToolStripMenuItem columnCopyItem;
        private ToolStripMenuItem columnPasteItem;
        private ToolStripMenuItem columnInsertItem;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch
        /// controls directly without Invoke. Tick stops firing while that thread is blocked.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        /// <summary>
        /// Column objects for one grid. The numbered suffix gives their declaration order here; the
        /// display order on screen is set by each column's DisplayIndex and can differ.
        /// </summary>
        private DataGridViewTextBoxColumn gridColumn01;
        private DataGridViewTextBoxColumn gridColumn02;
        private DataGridViewTextBoxColumn gridColumn03;
        private DataGridViewTextBoxColumn gridColumn04;
        private DataGridViewTextBoxColumn gridColumn05;
        private DataGridViewTextBoxColumn gridColumn06;
        private DataGridViewTextBoxColumn gridColumn07;
        private DataGridViewTextBoxColumn gridColumn08;
        private DataGridViewTextBoxColumn gridColumn09;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        /// <summary>
        /// Pages of the Wizard control declared below. Their order in the wizard comes from the
        /// wizard's page collection, not from the order of these fields.
        /// </summary>
        private WizardPage wizardPageOne;
        private WizardPage DescriptionPage;
        private WizardPage purchaseStepPage;
        private WizardPage TransferPage;
        private TableLayoutPanel layoutPageOne;
        private TextBoxX textBox01;
        private TextBoxX textBox02;
        private TextBoxX textBox03;
        private TextBoxX textBox04;
        private TextBoxX textBox05;
        private LabelX label01;
        private TextBoxX textBox06;
        private TextBoxX textBox07;
        private LabelX label02;
        private PanelEx panelOne;
        private LabelX label03;
        /// <summary>
        /// CheckBoxX fields sit in pairs with LabelX fields inside each PanelEx. Grouping them in a
        /// panel keeps each pair laid out together and apart from the other pairs.
        /// </summary>
        private CheckBoxX checkBox01;
        private LabelX label04;
        private CheckBoxX checkBox02;
        private PanelEx panelTwo;
        private LabelX label05;
        private CheckBoxX checkBox03;
        private LabelX label06;
        private CheckBoxX checkBox04;
        private PanelEx panelThree;
        private LabelX label07;
        private CheckBoxX checkBox05;
        private LabelX label08;
        private CheckBoxX checkBox06;
        private PanelEx panelFour;
        private LabelX label09;
        private CheckBoxX checkBox07;
        private LabelX label10;
        private CheckBoxX checkBox08;
        private PanelEx panelFive;
        private LabelX label11;
        private CheckBoxX checkBox09;
        private LabelX label12;
        private CheckBoxX checkBox10;
        private LabelX headerLabel;
        private LabelX label14;
        private LabelX label15;
        private LabelX label16;
        private LabelX label17;
        private LabelX label18;
        private LabelX label19;
        private TextBoxX textBox08;
        private LabelX label20;
        private LabelX label21;
        private LabelX label22;
        private LabelX label23;
        private PanelEx panelSix;
        private LabelX label24;
        private CheckBoxX checkBox11;
        private LabelX label25;
        private CheckBoxX checkBox12;
        private LabelX label26;
        private LabelX label27;
        private LabelX label28;
        private LabelX label29;
        private LabelX footerLabel;
        private LabelX label31;
        private LabelX label32;
        private LabelX label33;
        private LabelX label34;
        private LabelX label35;
        private TextBoxX textBox09;
        private LabelX label36;
        private LabelX label37;
        private LabelX label38;
        private CheckBoxX checkBox13;
        private CheckBoxX checkBox14;
        private CheckBoxX checkBox15;
        private CheckBoxX checkBox16;
        private CheckBoxX checkBox17;
        private CheckBoxX checkBox18;
        private CheckBoxX checkBox19;
        private CheckBoxX checkBox20;
        private CheckBoxX checkBox21;
        private CheckBoxX checkBox22;
        private CheckBoxX checkBox23;
        /// <summary>
        /// Plain WinForms RichTextBox fields, unlike the DotNetBar TextBoxX fields elsewhere. They
        /// expose Rtf as well as Text, and reading Text drops the formatting.
        /// </summary>
        private RichTextBox nameBox;
        private RichTextBox addressBox;
        private RichTextBox noteBox03;
        private RichTextBox emailBox;
        private RichTextBox noteBox05;
        private RichTextBox noteBox06;
        private RichTextBox noteBox07;
        private RichTextBox noteBox08;
        private RichTextBox caliberBox;
        private RichTextBox modelBox;
        private RichTextBox dealerBox;
        private WizardPage ReviewPage;
        private PanelEx panelSeven;
        private WizardPage NavigationPage;
        private TableLayoutPanel layoutPageTwo;
        private PanelEx panelEight;
        private LabelX label39;
        private LabelX label40;
        /// <summary>
        /// Paired with intervalSlider below. The two controls are separate and are not synchronized
        /// by their declarations alone.
        /// </summary>
        private TextBoxX intervalTextBox;
        private Slider intervalSlider;
        private LabelX label41;
        /// <summary>
        /// SwitchButton is a DotNetBar on/off control; its Value property gives its state as a
        /// bool.
        /// </summary>
        private SwitchButton autoSaveSwitch;
        /// <summary>
        /// A DotNetBar CircularProgress indicator, declared next to ProgressTimer-style refresh
        /// controls in this form.
        /// </summary>
        private CircularProgress progressCircle01;
        private ButtonX buttonOne;
        private DataGridViewX ProductGrid;
        private DataGridViewX BuyerGrid;
        private LabelX label42;
        private DataGridViewX TransfereeGrid;
        private LabelX label43;
        private LabelX historyLabel;
        /// <summary>
        /// The DotNetBar Wizard that hosts the WizardPage fields above. Only one of those pages is
        /// shown at a time.
        /// </summary>
        private Wizard wizard;
        /// <summary>
        /// A project control type from the TelvoLio namespace, declared as the form's only
        /// ComboBoxSN field.
        /// </summary>
        private ComboBoxSN serialComboBox;
        private LabelX label45;
        private TextBoxX serialBox;
        private CheckBoxX checkBox24;
        private CheckBoxX checkBox25;
        private TextBoxX NameTextBox;
        private DataGridViewX ReportGrid;
        private DataGridViewTextBoxColumn gridFiveColumn01;
        private DataGridViewTextBoxColumn gridFiveColumn02;
        private DataGridViewTextBoxColumn gridFiveColumn03;
        private DataGridViewTextBoxColumn gridFiveColumn04;
        private DataGridViewTextBoxColumn gridFiveColumn05;
        private DataGridViewTextBoxColumn gridFiveColumn06;
        private DataGridViewTextBoxColumn gridFiveColumn07;
        private DataGridViewTextBoxColumn gridFiveColumn08;
        private DataGridViewTextBoxColumn gridFiveColumn09;
        private DataGridViewTextBoxColumn gridFiveColumn10;
        private DataGridViewTextBoxColumn gridFiveColumn11;
        private DataGridViewTextBoxColumn gridFiveColumn12;
        private DataGridViewTextBoxColumn gridFiveColumn13;
        private DataGridViewTextBoxColumn gridFiveColumn14;
        private DataGridViewTextBoxColumn gridFiveColumn15;
        private DataGridViewTextBoxColumn gridFiveColumn16;
        private DataGridViewTextBoxColumn gridFiveColumn17;
        private DataGridViewTextBoxColumn gridFiveColumn18;
        private DataGridViewTextBoxColumn gridFiveColumn19;
        private DataGridViewTextBoxColumn gridFiveColumn20;
        private DataGridViewTextBoxColumn gridFiveColumn21;
        private DataGridViewTextBoxColumn gridFiveColumn22;
        private DataGridViewTextBoxColumn gridFiveColumn23;
        private DataGridViewTextBoxColumn gridFiveColumn24;
        private DataGridViewTextBoxColumn gridFiveColumn25;
        private DataGridViewTextBoxColumn gridFiveColumn26;
        private DataGridViewTextBoxColumn gridFiveColumn27;
        private DataGridViewTextBoxColumn gridFiveColumn28;
        private DataGridViewTextBoxColumn gridFiveColumn29;
        private DataGridViewTextBoxColumn gridFiveColumn30;
        private DataGridViewTextBoxColumn gridFiveColumn31;
        private DataGridViewTextBoxColumn gridFiveColumn32;
        private DataGridViewTextBoxColumn gridFiveColumn33;
        private DataGridViewTextBoxColumn gridFiveColumn34;
        private DataGridViewTextBoxColumn gridFiveColumn35;
        private DataGridViewTextBoxColumn gridFiveColumn36;
        private DataGridViewTextBoxColumn gridFiveColumn37;
        private ContextMenuStrip gridFiveMenu;
        private ToolStripMenuItem gridFiveMenuItem;
        /// <summary>
        /// The second WinForms timer on the form. It ticks independently of refreshTimer, and both
        /// run on the same UI thread, so their Tick handlers never run at the same time.
        /// </summary>
        private System.Windows.Forms.Timer ProgressTimer;
        /// <summary>
        /// A second SwitchButton, separate from autoSaveSwitch, each with its own bool Value.
        /// </summary>
        private SwitchButton printSwitch;
        private LabelX label46;
        private DataGridViewTextBoxColumn gridSixColumn01;
        private DataGridViewTextBoxColumn gridSixColumn02;
        private DataGridViewTextBoxColumn gridSixColumn03;
        private DataGridViewTextBoxColumn gridSixColumn04;
        private TableLayoutPanel layoutPageThree;
        private PanelEx panelNine;
        private TableLayoutPanel layoutPageFour;
        private PanelEx panelTen;
        /// <summary>
        /// Differs from the FirearmGrid field only in its first letter's case, so the two are
        /// distinct objects.
        /// </summary>
        private DataGridViewX firearmGrid;
        private TextBoxX textBox13;
        private TextBoxX textBox14;
        private TextBoxX textBox15;
        private TextBoxX textBox16;
        private TextBoxX textBox17;
        private TextBoxX textBox18;
        private TextBoxX textBox19;
        private TextBoxX textBox20;
        private TextBoxX textBox21;
        private TextBoxX textBox22;
        private TextBoxX textBox23;
        private TextBoxX textBox24;
        private TextBoxX textBox25;
        /// <summary>
        /// PictureBox fields in this range carry image slots beside the answer and acknowledgement
        /// fields. Each shows at most one Image at a time.
        /// </summary>
        private PictureBox answerPicture8;
        private PictureBox answerPicture10;
        private PictureBox answerPicture9;
        private PictureBox ackPicture;
        private TextBoxX textBox26;
        private TextBoxX textBox27;
        private PictureBox pictureBox05;
        private TextBoxX textBox28;
        private TextBoxX textBox29;
        private TextBoxX textBox30;
        private TextBoxX textBox31;
        private TextBoxX textBox32;
        private TextBoxX textBox33;
        private TextBoxX textBox34;
        private TextBoxX textBox35;
        private PictureBox answerPicture1;
        private PictureBox answerPicture2;
        private PictureBox answerPicture3;
        private PictureBox answerPicture4;
        private PictureBox answerPicture5;
        private PictureBox answerPicture6;
        private PictureBox answerPicture7;
        private PanelEx panelEleven;
        private ButtonX buttonTwo;
        private ButtonX buttonThree;
        private LabelX label47;
        private TextBoxX notesBox;
        private TextBoxX textBox37;
        private DataGridViewTextBoxColumn gridEightColumn01;
        private DataGridViewTextBoxColumn gridEightColumn02;
        private DataGridViewTextBoxColumn gridEightColumn03;
        private DataGridViewTextBoxColumn gridEightColumn04;
        private DataGridViewTextBoxColumn gridEightColumn05;
        private DataGridViewTextBoxColumn gridEightColumn06;
        private DataGridViewTextBoxColumn gridEightColumn07;
        private DataGridViewTextBoxColumn gridEightColumn08;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private PictureBox pictureBox15;
        private PictureBox pictureBox16;
        private PictureBox pictureBox17;
        private PictureBox pictureBox18;
        private PictureBox pictureBox19;
        private PictureBox pictureBox20;
        private PictureBox pictureBox21;
        private PictureBox pictureBox22;
        private PictureBox pictureBox23;
        private PictureBox pictureBox24;
        private PictureBox pictureBox25;
        private PictureBox pictureBox26;
        private PictureBox pictureBox27;
        private PictureBox pictureBox28;
        private PictureBox pictureBox29;
        private PictureBox pictureBox30;
        private PictureBox pictureBox31;
        private PictureBox pictureBox32;
        private PictureBox pictureBox33;
        private PictureBox pictureBox34;
        private PictureBox pictureBox35;
        private PictureBox pictureBox36;
        private PictureBox pictureBox37;
        private PictureBox pictureBox38;
        private PictureBox pictureBox39;
        private PictureBox pictureBox40;
        private PictureBox pictureBox41;
        private PictureBox pictureBox42;
        private PictureBox pictureBox43;
        private PictureBox pictureBox44;
        private PictureBox pictureBox45;
        private PictureBox pictureBox46;
        private PictureBox pictureBox47;
        private PictureBox pictureBox48;
        private PictureBox pictureBox49;
        private PictureBox pictureBox50;
        private PictureBox pictureBox51;
        private PictureBox pictureBox52;
        private TableLayoutPanel layoutPageFive;
        private PanelEx panelTwelve;
        private PictureBox pictureBox53;
        private PictureBox pictureBox54;
        private PictureBox pictureBox55;
        /// <summary>
        /// Project-defined controls from TelvoLio.Controls, declared alongside the DotNetBar and
        /// WinForms controls.
        /// </summary>
        private TelvoLio.Controls.ComboBoxBase firstComboBox;
        private TelvoLio.Controls.ComboBoxDate dateComboOne;
        private TelvoLio.Controls.ComboBoxDate dateBoxPrimary;
        private TelvoLio.Controls.ComboBoxDate dateBoxSecondary;
        private TextBoxX buyerNameBox;
        private TelvoLio.Controls.ComboBoxBase secondComboBox;
        private TelvoLio.Controls.ComboBoxBase comboBaseThree;
        private TextBoxX textBox39;
        private TextBoxX addressBox2;
        private TextBoxX serialNumberBox;
        private CheckBoxX checkBox26;
        private CheckBoxX checkBox27;
        private PanelEx panelThirteen;
        private TextBoxX textBox42;
        private TextBoxX phoneBox;
        private TextBoxX notesTextBox;
        private TextBoxX cityBox;
        private TelvoLio.Controls.ComboBoxBase comboBaseFour;
        private TelvoLio.Controls.TextBoxBase issueDateBox;
        private TelvoLio.Controls.TextBoxBase dateTextBox;
        private TelvoLio.Controls.TextBoxBase textBaseThree;
        private TextBoxX stockNumberBox;
        private TelvoLio.Controls.ComboBoxBase baseComboBox;
        private TableLayoutPanel contentPanel;
        private DataGridViewTextBoxColumn gridNineColumn01;
        private DataGridViewTextBoxColumn gridNineColumn02;
        private DataGridViewTextBoxColumn gridNineColumn03;
        private DataGridViewTextBoxColumn gridNineColumn04;
        private DataGridViewTextBoxColumn gridNineColumn05;
        private DataGridViewTextBoxColumn gridNineColumn06;
        /// <summary>
        /// A DevComponents check-box column placed among text columns. Its cell values are check
        /// states rather than strings, so code that reads every cell as text must treat this column
        /// on its own.
        /// </summary>
        private DataGridViewCheckBoxXColumn gridNineCheckColumn01;
        private DataGridViewTextBoxColumn gridNineColumn07;
        private DataGridViewTextBoxColumn gridNineColumn08;
        private DataGridViewTextBoxColumn gridNineColumn09;
        private DataGridViewTextBoxColumn gridNineColumn10;
        private DataGridViewTextBoxColumn gridNineColumn11;
        private DataGridViewTextBoxColumn gridNineColumn12;
        private DataGridViewTextBoxColumn gridNineColumn13;
        private DataGridViewTextBoxColumn gridNineColumn14;
        private DataGridViewTextBoxColumn gridNineColumn15;
        private DataGridViewTextBoxColumn gridNineColumn16;
        private DataGridViewTextBoxColumn gridNineColumn17;
        private DataGridViewTextBoxColumn gridNineColumn18;
        private ToolStripMenuItem gridNineMenuItem;
        /// <summary>
        /// The only field declared with the plain WinForms TextBox type rather than TextBoxX.
        /// </summary>
        private TextBox textBox47;
        private PictureBox pictureBox56;
        private PictureBox pictureBox57;
        private PictureBox pictureBox58;
        private PictureBox pictureBox59;
        private PictureBox pictureBox60;
        private PictureBox answerPicture11;
        private PictureBox pictureBox62;
        private PictureBox pictureBox63;
        private PictureBox answerPicture12;
        private TextBoxX textBox48;
        private TextBoxX textBox49;
        private DataGridViewTextBoxColumn gridTenColumn01;
        private DataGridViewTextBoxColumn gridTenColumn02;
        private DataGridViewTextBoxColumn gridTenColumn03;
        private DataGridViewTextBoxColumn gridTenColumn04;
        private DataGridViewTextBoxColumn gridTenColumn05;
        private DataGridViewTextBoxColumn gridTenColumn06;
        private DataGridViewTextBoxColumn gridTenColumn07;
        private DataGridViewTextBoxColumn gridTenColumn08;
        private DataGridViewTextBoxColumn gridTenColumn09;
        private DataGridViewTextBoxColumn gridTenColumn10;
        private DataGridViewTextBoxColumn gridTenColumn11;
        private DataGridViewTextBoxColumn gridTenColumn12;
        private DataGridViewTextBoxColumn gridTenColumn13;
        private DataGridViewTextBoxColumn gridTenColumn14;
        private DataGridViewTextBoxColumn gridTenColumn15;
        private DataGridViewTextBoxColumn gridTenColumn16;
        private DataGridViewTextBoxColumn gridTenColumn17;
        private DataGridViewTextBoxColumn gridTenColumn18;
        private DataGridViewTextBoxColumn gridTenColumn19;
        private DataGridViewTextBoxColumn gridTenColumn20;
        private DataGridViewTextBoxColumn gridTenColumn21;
        private DataGridViewTextBoxColumn gridTenColumn22;
        private DataGridViewTextBoxColumn gridTenColumn23;
        private DataGridViewTextBoxColumn gridTenColumn24;
        private DataGridViewTextBoxColumn gridTenColumn25;
        private DataGridViewTextBoxColumn gridTenColumn26;
        private DataGridViewTextBoxColumn gridTenColumn27;
        private DataGridViewTextBoxColumn gridTenColumn28;
        private DataGridViewTextBoxColumn gridTenColumn29;
        private DataGridViewTextBoxColumn gridTenColumn30;
        private DataGridViewTextBoxColumn gridTenColumn31;
        private DataGridViewTextBoxColumn gridTenColumn32;
        private DataGridViewTextBoxColumn gridTenColumn33;
        private DataGridViewTextBoxColumn gridTenColumn34;
        private DataGridViewTextBoxColumn gridTenColumn35;
        private DataGridViewTextBoxColumn gridTenColumn36;
        private DataGridViewTextBoxColumn gridTenColumn37;
        private DataGridViewTextBoxColumn gridTenColumn38;
        private DataGridViewTextBoxColumn gridTenColumn39;
        private DataGridViewTextBoxColumn gridTenColumn40;
        private DataGridViewTextBoxColumn gridTenColumn41;
        private DataGridViewTextBoxColumn gridTenColumn42;
        private PictureBox ackDetailPicture;
        private DataGridViewTextBoxColumn gridElevenColumn01;
        private DataGridViewTextBoxColumn gridElevenColumn02;
        private DataGridViewTextBoxColumn gridElevenColumn03;
        private DataGridViewTextBoxColumn gridElevenColumn04;
        private DataGridViewTextBoxColumn gridElevenColumn05;
        private DataGridViewTextBoxColumn gridElevenColumn06;
        /// <summary>
        /// Like gridNineCheckColumn01, a check-box column sitting between text columns of its grid.
        /// </summary>
        private DataGridViewCheckBoxXColumn gridElevenCheckColumn01;
        private DataGridViewTextBoxColumn gridElevenColumn07;
        private DataGridViewTextBoxColumn gridElevenColumn08;
        private DataGridViewTextBoxColumn gridElevenColumn09;
        private DataGridViewTextBoxColumn gridElevenColumn10;
        private DataGridViewTextBoxColumn gridElevenColumn11;
        private DataGridViewTextBoxColumn gridElevenColumn12;
        private DataGridViewTextBoxColumn gridElevenColumn13;
        private DataGridViewTextBoxColumn gridElevenColumn14;
        private DataGridViewTextBoxColumn gridElevenColumn15;
        private DataGridViewTextBoxColumn gridElevenColumn16;

        /// <summary>
        /// Win32 GetFocus returns the handle of the window that has keyboard focus, provided it is
        /// attached to the calling thread's message queue, and IntPtr.Zero when no such window has
        /// focus. Control.FromHandle can map a non-zero handle back to a WinForms control when that
        /// handle belongs to one. EntryPoint repeats the method name, and CharSet has no effect
        /// because no string is passed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();
    }
}
