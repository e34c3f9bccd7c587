/*
 * OptionsForm is declared partial and derives from the DotNetBar OfficeForm, and this part holds
 * only its fields. These include a database helper built along with each form instance, an error
 * reporter and a module dictionary that start out null, three data tables, and a block of
 * manufacturer values exposed as public fields. The rest is a tree of DotNetBar and
 * program-specific controls grouped under a SuperTabControl. Fields with no initializer keep their
 * language defaults (null, 0 or false) until code assigns them.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.DYMO;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Option
{
    public partial class OptionsForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// The field initializer runs before any constructor body, so every OptionsForm gets its
        /// own DBConnect even if its constructor does nothing else.
        /// </summary>
        DBConnect db = new DBConnect();
        /// <summary>
        /// There is no initializer, so this stays null until something assigns it, and any call
        /// through it before then throws NullReferenceException.
        /// </summary>
        ErrorReporter errorReporter;
        /// <summary>
        /// This is also null until it is constructed. Once it exists, Dictionary.Add throws on a
        /// duplicate key and a lookup with a null key throws ArgumentNullException.
        /// </summary>
        System.Collections.Generic.Dictionary<string, ModuleControl> _OptionsDictionary;

        /// <summary>
        /// The explicit false equals the bool default, so the form starts out with populated set to
        /// false either way.
        /// </summary>
        private bool populated = false;
        /// <summary>
        /// String and string name the same System.Runtime type, so these three fields compare and
        /// assign freely with each other.
        /// </summary>
        private String FFLNumber;
        private String consigneFFLNumber;
        private string consignee;

        /// <summary>
        /// All three tables are null until assigned, so reading Rows or Columns on any of them
        /// before that throws.
        /// </summary>
        private DataTable dtD;
        private DataTable dtL;
        private DataTable dtF;

        /// <summary>
        /// Both ints start at 0, so code that reads them before assignment sees 0 as a real value.
        /// </summary>
        private int intManType;
        private int intAutomationMode;
        /// <summary>
        /// Despite its int prefix this field is declared as string, so it starts null rather than
        /// 0.
        /// </summary>
        private string intCentralStationPort;
        /// <summary>
        /// The array reference is null until assigned, and its length is fixed once created.
        /// </summary>
        private string[] sqlreader;
        /// <summary>
        /// This starts at 0 until assigned.
        /// </summary>
        private int industryPhotoID;
        /// <summary>
        /// The field is declared long, so it can hold values above int.MaxValue (2147483647), up to
        /// 9223372036854775807.
        /// </summary>
        private long manFFLComplex;
        /// <summary>
        /// These manufacturer values are public fields rather than properties. Any code holding the
        /// form can read or overwrite them with no validation, and each string is null until set.
        /// </summary>
        public string manFFL;
        public string manTradeName;
        public string manStreet1;
        public string manStreet2;
        public string manCity;
        public string manState;
        public string manZip;
        public string manEIN;
        /// <summary>
        /// This bool starts false.
        /// </summary>
        public bool manManFor;

        /// <summary>
        /// Calling Dispose on an IContainer disposes the components added to it. This field is null
        /// until a container is created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tab controls are declared in groups. Each group pairs a SuperTabControlPanel with a
        /// PanelEx inside it and a SuperTabItem, and the same pattern repeats for the tabs declared
        /// later.
        /// </summary>
        private SuperTabControl superTabControlOptions;
        private SuperTabControlPanel superTabControlPanel1;
        private PanelEx panelEx1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        private PanelEx panelEx2;
        private SuperTabItem superTabItem2;
        private SuperTabControlPanel superTabControlPanel3;
        private PanelEx panelEx3;
        private GroupPanel groupPanel1;
        /// <summary>
        /// Some SwitchButtons are public, so code outside the form can read or set their Value
        /// directly. The unnamed-style ones further down are private.
        /// </summary>
        public SwitchButton switchButtonStickyDate;
        private LabelX labelXStickyDate;
        private LabelX labelXWelcome;
        private LabelX labelXSecurity;
        public SwitchButton switchButtonWelcome;
        public SwitchButton switchButtonSecurity;
        private GroupPanel groupPanel2;
        private ButtonX buttonX1;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private GroupPanel groupPanel3;
        private ButtonX buttonX2;
        private ButtonX buttonX3;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX3;
        private CheckBoxX checkBoxX4;
        private CheckBoxX checkBoxX5;
        private CheckBoxX checkBoxX6;
        private CheckBoxX checkBoxX7;
        private GroupPanel groupPanel4;
        private GroupPanel groupPanel5;
        private ButtonX buttonX4;
        private LabelX labelX7;
        private LabelX labelX8;
        private LabelX labelX9;
        private LabelX labelX10;
        private LabelX labelX11;
        private LabelX labelX12;
        private LabelX labelX13;
        public SwitchButton switchButtonFFLNumber;
        private LabelX labelXFFLNumber;
        private GroupPanel groupPanel6;
        private LabelX labelX14;
        private LabelX labelX15;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private ButtonX buttonX5;
        private TelvoLio.Controls.TextBoxBase textBoxBase1;
        private LabelX labelX16;
        private TelvoLio.Controls.TextBoxBase textBoxBase2;
        private ButtonX buttonX6;
        private ButtonX buttonX7;
        private TelvoLio.Controls.TextBoxBase textBoxBase3;
        private LabelX labelX17;
        private LabelX labelX18;
        private LabelX labelX19;
        private ComboBoxEx comboBoxEx1;
        private GroupPanel groupPanel7;
        private TelvoLio.Controls.TextBoxBase textBoxBase4;
        private LabelX labelX20;
        private System.Windows.Forms.ListBox listBox3;
        private ButtonX buttonX8;
        private LabelX labelX21;
        private GroupPanel groupPanel8;
        private TelvoLio.Controls.TextBoxBase textBoxBase5;
        private ButtonX buttonX9;
        /// <summary>
        /// The DotNetBar Validator Highlighter can draw highlight borders around other controls.
        /// </summary>
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private ButtonX buttonX10;
        private ComboBoxEx comboBoxEx2;
        private LabelX labelX22;
        /// <summary>
        /// SuperTooltip is a DotNetBar component that can attach rich tooltips to the form's
        /// controls.
        /// </summary>
        private SuperTooltip superTooltip1;
        private LabelX labelXPackingSlip;
        public SwitchButton switchButtonPackingSlip;
        private LabelX labelX23;
        private GroupPanel groupPanel9;
        private ButtonX buttonX11;
        private RichTextBoxEx richTextBoxEx1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private ButtonX buttonX12;
        private SwitchButton switchButton1;
        private LabelX labelX24;
        private LabelX labelX25;
        private LabelX labelX26;
        private TelvoLio.Controls.TextBoxBase textBoxBase6;
        private TelvoLio.Controls.TextBoxBase textBoxBase7;
        private TelvoLio.Controls.TextBoxBase textBoxBase8;
        private TelvoLio.Controls.TextBoxBase textBoxBase9;
        private TelvoLio.Controls.TextBoxBase textBoxBase10;
        private TelvoLio.Controls.TextBoxBase textBoxBase11;
        private TelvoLio.Controls.TextBoxBase textBoxBase12;
        private TelvoLio.Controls.TextBoxBase textBoxBase13;
        private TelvoLio.Controls.TextBoxBase textBoxBase14;
        private SuperTabControlPanel superTabControlPanel4;
        private PanelEx panelEx4;
        private SuperTabItem superTabItem4;
        private LabelX labelX27;
        private SwitchButton switchButton2;
        private TelvoLio.Controls.TextBoxBase textBoxBase15;
        private TelvoLio.Controls.TextBoxBase textBoxBase16;
        private TelvoLio.Controls.TextBoxBase textBoxBase17;
        private TelvoLio.Controls.TextBoxBase textBoxBase18;
        private TelvoLio.Controls.TextBoxBase textBoxBase19;
        private TelvoLio.Controls.TextBoxBase textBoxBase20;
        private SuperTabControlPanel superTabControlPanelManufacturing;
        private PanelEx panelExManufacturing;
        private SuperTabItem superTabItemManufacturing;
        private GroupPanel groupPanelManufacturer;
        private LabelX labelX28;
        private LabelX labelXManFFL;
        /// <summary>
        /// The manufacturer text boxes are public. Outside code can reach their Text alongside the
        /// public manufacturer string fields, and nothing here keeps the two in sync.
        /// </summary>
        public TelvoLio.Controls.TextBoxBase textBoxXManFFL;
        private LabelX labelXManTradeName;
        public TelvoLio.Controls.TextBoxBase textBoxXManTradeName;
        private LabelX labelXManStreet;
        public TelvoLio.Controls.TextBoxBase textBoxXManStreet1;
        public TelvoLio.Controls.TextBoxBase textBoxXManStreet2;
        private LabelX labelXManCity;
        public TelvoLio.Controls.TextBoxBase textBoxXManCity;
        private LabelX labelXManState;
        public TelvoLio.Controls.TextBoxBase textBoxXManState;
        private ButtonX buttonX13;
        public TelvoLio.Controls.TextBoxBase textBoxXManZip;
        private LabelX labelXComplexManufacturing;
        public SwitchButton switchButtonComplexManufacturing;
        private ButtonX buttonX14;
        private ButtonX buttonX15;
        private GroupPanel groupPanel11;
        private LabelX labelX29;
        private LabelX labelX30;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.ListBox listBox5;
        private LabelX labelX31;
        private ComboBoxEx comboBoxEx3;
        private SwitchButton switchButton3;
        private LabelX labelX32;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private LabelX labelX33;
        private LabelX labelX34;
        private TextBoxX textBoxX1;
        private TextBoxX textBoxX2;
        private LabelX labelX35;
        /// <summary>
        /// This check box is public like the manufacturer text boxes, so outside code can read its
        /// checked state directly.
        /// </summary>
        public CheckBoxX checkBoxXOutSide;
        private LabelX labelX36;
        private GroupPanel groupPanel12;
        private LabelX labelX37;
        private SwitchButton switchButton4;
        private LabelX labelX38;
        /// <summary>
        /// The EIN text box is public too and sits next to the manEIN string field, with no link
        /// between them declared here.
        /// </summary>
        public TelvoLio.Controls.TextBoxBase textBoxXEIN;
        private LabelX labelX39;
        private SuperTabControlPanel superTabControlPanelNFA;
        private PanelEx panelExNFA;
        private LabelX labelXNFA;
        public SwitchButton switchButtonNFA;
        private SuperTabItem superTabItemNFA;
        private LabelX labelX40;
        private TelvoLio.Controls.TextBoxBase textBoxBase21;
        private GroupPanel groupPanel13;
        private TelvoLio.Controls.TextBoxBase textBoxBase22;
        private GroupPanel groupPanel14;
        private CheckBoxX checkBoxX8;
        private CheckBoxX checkBoxX9;
        private CheckBoxX checkBoxX10;
        private CheckBoxX checkBoxX11;
        private CheckBoxX checkBoxX12;
        private GroupPanel groupPanel15;
        private LabelX labelX41;
        private LabelX labelX42;
        private TelvoLio.Controls.TextBoxBase textBoxBase23;
        private ButtonX buttonX16;
        private TextBoxX textBoxX3;
        private TextBoxX textBoxX4;
        private ButtonX buttonX17;
        private GroupPanel groupPanel16;
        private TextBoxX textBoxX5;
        private LabelX labelX43;
        private ComboBoxEx comboBoxEx4;
        /// <summary>
        /// Each of these four DotNetBar ComboItem objects can serve as an entry in a ComboBoxEx
        /// item list.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        /// <summary>
        /// This OpenFileDialog is null until created. ShowDialog on it returns a DialogResult, and
        /// FileName holds the chosen path.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private SuperTabControlPanel superTabControlPanel7;
        private PanelEx panelEx7;
        private SuperTabItem superTabItem7;
        private LabelX labelXNFASequence;
        public SwitchButton switchButtonNFASequence;
        private LabelX labelXStateWait;
        public SwitchButton switchButtonStateWait;
        /// <summary>
        /// These fields use types from the program's own TelvoLio namespaces rather than DotNetBar.
        /// </summary>
        private TelvoLio.Options.TopazSettings topazSettings1;
        public SwitchButton switchButtonQuickBooks;
        private LabelX labelX44;
        private TelvoLio.QBOptions.QBOptionsUC qbOptionsUC1;
        private SuperTabItem superTabItem3;
        /// <summary>
        /// SwitchBoxBase comes from TelvoLio.Controls and is a different type from the DotNetBar
        /// SwitchButton fields, so the two kinds are not interchangeable in assignments.
        /// </summary>
        private TelvoLio.Controls.SwitchBoxBase switchBoxBase1;
        private LabelX labelX45;
        public SwitchButton switchButtonGSReturn;
        private LabelX labelX46;
        private TelvoLio.Controls.SwitchBoxBase switchBoxBase2;
        private LabelX labelX47;
        private LabelX labelX48;
        private TelvoLio.Controls.TextBoxBase textBoxBase24;
        private LabelX labelX49;
        private TelvoLio.Controls.TextBoxBase textBoxBase25;
        private LabelX labelX50;
        private TelvoLio.Controls.SwitchBoxBase switchBoxBase3;
        private LabelX labelX51;
        /// <summary>
        /// ComboBoxBase is another TelvoLio.Controls type and is distinct from the DotNetBar
        /// ComboBoxEx fields above.
        /// </summary>
        private TelvoLio.Controls.ComboBoxBase comboBoxBase1;
        private TelvoLio.Controls.SwitchBoxBase switchBoxBase4;
        private LabelX labelX52;
        private TelvoLio.Options.AuctionSettings auctionSettings1;
        private LabelX labelX53;
        private TelvoLio.Controls.SwitchBoxBase switchBoxBase5;
    }
}
