/*
 * Windows Forms dialog, built on the DevComponents OfficeForm, that holds the controls for a
 * stepped file-import mapping screen: a source panel with path, header and status labels, column
 * labels paired with value text boxes, and progress steps. The constructor builds the controls
 * first and then applies a shared setting to the key-column label and the eighteenth value box.
 * One handler clears the file path. A closing handler shows a modal help window and waits for it
 * to be dismissed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.WebHelp;


namespace TelvoLio.FirearmImport
{
    public partial class MapImport

        : OfficeForm
    {
        public DataTable importDT;

        private bool isInitialized;

        private int rowOffset;

        private IContainer components;

        private GroupPanel groupPanelSource;

        private LabelX labelFileName;

        private LabelX labelFilePath;

        private LabelX labelDelimiter;

        private LabelX labelHeader;

        private LabelX labelRowCount;

        private LabelX labelStatus;

        private LabelX labelMessage;

        private TextBoxX FirstValueBox;

        private TextBoxX SecondValueBox;

        private TextBoxX ThirdValueBox;

        private TextBoxX FourthValueBox;

        private TextBoxX FifthValueBox;

        private TextBoxX SixthValueBox;

        private TextBoxX SeventhValueBox;

        private TableLayoutPanel layoutMain;

        private GroupPanel groupPanelSteps;

        private ProgressSteps progressSteps;

        private StepItem stepOne;

        private StepItem stepMap;

        private StepItem stepImport;

        private TableLayoutPanel layoutButtons;

        private ButtonX buttonBack;

        private TextBoxX filePathBox;

        private GroupPanel ImportPanel;

        private ButtonX ImportButton;

        private OpenFileDialog openFileDialog;

        private SuperTooltip superTooltip;

        private PanelEx panelContent;

        private TextBoxX EighthValueBox;

        private LabelX labelSheetName;

        private LabelX labelColumnOne;

        private LabelX labelColumnTwo;

        private LabelX labelColumnThree;

        private LabelX labelColumnFour;

        private LabelX labelColumnFive;

        private LabelX labelColumnSix;

        private LabelX labelColumnSeven;

        private LabelX labelColumnEight;

        private TextBoxX NinthValueBox;

        private TextBoxX TenthValueBox;

        private TextBoxX EleventhValueBox;

        private TextBoxX TwelfthValueBox;

        private TextBoxX ThirteenthValueBox;

        private TextBoxX FourteenthValueBox;

        private TextBoxX FifteenthValueBox;

        private TextBoxX SixteenthValueBox;

        private TextBoxX SeventeenthValueBox;

        private LabelX labelColumnNine;

        private TextBoxX EighteenthValueBox;

        private LabelX labelKeyColumn;

        /// <summary>
        /// Starts empty. Keys are strings and values are column labels, so each key maps to at most
        /// one label.
        /// </summary>
        private Dictionary<string, LabelX> labelsByColumn = new Dictionary<string, LabelX>();

        /// <summary>
        /// Width and height are read once, at construction, from the shared integer constants.
        /// </summary>
        private int cellWidth = Singletons.IntConstants.GetFlag(58336);

        private int cellHeight = Singletons.IntConstants.GetFlag(58340);

        public MapImport()
        {
            // Must run first, because the two calls below pass controls that it creates, and
            // before it they would be null.
            InitializeComponent();
            Singletons.SingletonHolder123.Invoke(labelKeyColumn, Singletons.SingletonHolder0603.Get());
            Singletons.SingletonHolder123.Invoke(EighteenthValueBox, Singletons.SingletonHolder0603.Get());

        } //MapImport

        private void OnBrowseClick(object sender, EventArgs e)
        {

            // Only empties the path box. No file dialog is shown here.
            filePathBox.Text = "";

        } //OnBrowseClick

        private void ShowHelpOnClosing(object sender, CancelEventArgs e)
        {
            HelpForm helpForm = new HelpForm();

            // The finally block disposes the help form even if loading the resource or showing the
            // dialog throws.
            try
            {
                helpForm.LoadContent(HelpForm.GetHelpResource("EllavanHelpForm.txt"));

                // ShowDialog blocks until the help window closes, so this form's closing waits on
                // it. Cancel is never set, so closing then proceeds.
                helpForm.ShowDialog();

            } //try

            finally
            {
                if (helpForm != null)
                    helpForm.Dispose();

            } //finally        

        } //ShowHelpOnClosing

    }
} // namespace
