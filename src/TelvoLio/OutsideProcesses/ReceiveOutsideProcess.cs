/*
 * Provides a WinForms dialog whose radio options select how the OSP combo box and results are set
 * up, with refresh, cancel, timer and shown-event handlers around it. Each option handler does
 * nothing unless its radio is the checked one. Otherwise it stores a status code in StatusMessage,
 * clears the combo text and applies settings read from ConfigValues. The "All" option goes
 * straight to RefreshFilteredResults using a query built from HeaderText and the date picker's
 * value. Every other option reconfigures the combo's type and index and then hands RefreshTimer to
 * Singleton141. Refresh handlers call RunSelectedReport, and the shown handler compares a value
 * obtained from the grid against a configured threshold.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using GenericParsing;
using TelvoLio.Controls;
using TelvoLio.ManControls;
using TelvoLio.Core;
using TelvoLio.NFA;
using DataAccess;
using ResourceStrings = DataAccess.ResourceStrings;
using SingletonHolder1052 = DataAccess.SingletonHolder1052;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcess : OfficeForm
    {
        /// <summary>
        /// Overwritten by whichever option handler last ran with its radio checked; each option
        /// writes its own distinct code string, so the value identifies the most recent choice.
        /// </summary>
        private string StatusMessage;
        private long LastValue;
        private int Mode;
        private System.ComponentModel.IContainer components;
        private ButtonX OkButton;
        private ButtonX CancelButton;
        private DateTimeInput dateInput;
        private LabelX DateLabel;
        private GroupPanel OptionsPanel;
        private ComboBoxOSP OspComboBox;
        private RadioButton OptionAllRadio;
        private RadioButton OptionGroupRadio;
        private RadioButton OptionSingleRadio;
        private RadioButton OptionPairRadio;
        private RadioButton OptionCustomRadio;
        private LabelX ActiveLabel;
        private CheckBoxX AutoCheckBox;
        private Highlighter Highlighter;
        private DataGridViewX RecordGrid;
        private DataGridViewTextBoxColumn ColumnText01;
        private DataGridViewTextBoxColumn ColumnText02;
        private DataGridViewTextBoxColumn ColumnText03;
        private DataGridViewTextBoxColumn ColumnText04;
        private DataGridViewTextBoxColumn ColumnText05;
        private DataGridViewTextBoxColumn ColumnText06;
        private DataGridViewTextBoxColumn ColumnText07;
        private DataGridViewTextBoxColumn ColumnText08;
        private DataGridViewTextBoxColumn ColumnText09;
        private DataGridViewTextBoxColumn ColumnText10;
        private DataGridViewTextBoxColumn ColumnText11;
        private DataGridViewTextBoxColumn ColumnText12;
        private DataGridViewTextBoxColumn ColumnText13;
        private DataGridViewTextBoxColumn ColumnText14;
        private DataGridViewTextBoxColumn ColumnText15;
        private DataGridViewCheckBoxColumn ColumnFlag01;
        private DataGridViewCheckBoxColumn ColumnFlag02;
        private DataGridViewCheckBoxColumn ColumnFlag03;
        private DataGridViewTextBoxColumn ColumnText16;
        private DataGridViewTextBoxColumn ColumnText17;
        private DataGridViewCheckBoxColumn ColumnFlag04;
        private DataGridViewTextBoxColumn ColumnText18;
        private DataGridViewTextBoxColumn ColumnText19;
        private DataGridViewTextBoxColumn ColumnText20;
        private DataGridViewTextBoxColumn ColumnText21;
        private DataGridViewTextBoxColumn ColumnText22;
        private DataGridViewTextBoxColumn ColumnText23;
        private DataGridViewTextBoxColumn ColumnText24;
        private DataGridViewTextBoxColumn ColumnText25;
        private DataGridViewTextBoxColumn ColumnText26;
        private DataGridViewTextBoxColumn ColumnText27;
        private DataGridViewTextBoxColumn ColumnText28;
        private DataGridViewTextBoxColumn ColumnText29;
        private DataGridViewTextBoxColumn ColumnText30;
        private DataGridViewTextBoxColumn ColumnText31;
        private DataGridViewTextBoxColumn ColumnText32;
        private DataGridViewTextBoxColumn ColumnText33;
        private DataGridViewTextBoxColumn ColumnText34;
        private DataGridViewTextBoxColumn ColumnText35;
        private DataGridViewCheckBoxColumn ColumnFlag05;
        private DataGridViewCheckBoxColumn ColumnFlag06;
        private DataGridViewCheckBoxColumn ColumnFlag07;
        private System.Windows.Forms.Timer RefreshTimer;
        private TelvoLio.Controls.TextBoxBase TitleBox;
        private TableLayoutPanel MainLayout;
        private Panel ButtonPanel;
        private TableLayoutPanel FooterLayout;
        private TelvoLio.Controls.TextBoxBase InputBox1;
        private TelvoLio.Controls.TextBoxBase InputBox2;
        private TelvoLio.Controls.TextBoxBase InputBox3;
        private TelvoLio.Controls.TextBoxBase InputBox4;
        private TelvoLio.Controls.TextBoxBase InputBox5;
        private TelvoLio.Controls.TextBoxBase InputBox6;
        private TelvoLio.Controls.TextBoxBase InputBox7;
        private ButtonX ExtraButton1;
        private ButtonX ExtraButton2;
        private RadioButton OptionNoneRadio;
        /// <summary>
        /// The four tables are created with the form, so they are non-null empty tables before any
        /// handler runs.
        /// </summary>
        private DataTable ItemsTable = new DataTable();
        private DataTable OwnersTable = new DataTable();
        private DataTable LinksTable = new DataTable();
        private DataTable HistoryTable = new DataTable();
        private SqlDataAccess receiveAdapter = new SqlDataAccess();
        /// <summary>
        /// Field initializers run before the constructor body, so this resource lookup happens
        /// before SharedHolder03 is called with the user id.
        /// </summary>
        private string HeaderText = ResourceStrings.Get(47838);

        /// <summary>
        /// Calls SharedHolder03 with the user id before InitializeComponent, so that call runs
        /// while none of the designer controls exist yet.
        /// </summary>
        public ReceiveOutsideProcess(int user_id)
        {
            SharedHolder03.Call(user_id);
            InitializeComponent();
        }

        /// <summary>
        /// Passes this form to HelpTopicResolver and sends the result to Singleton064.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Singleton064.Invoke(HelpTopicResolver.Call(this));
        }

        /// <summary>
        /// Unlike the other options, this one does not change ComboType or index and does not touch
        /// RefreshTimer; it refreshes results immediately.
        /// </summary>
        private void OnOptionAllChecked(object sender, System.EventArgs e)
        {
            // The handler acts only while its radio is checked, so an event raised as the radio is
            // being unchecked leaves StatusMessage and the combo alone.
            if (!OptionAllRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000200XX";
            OspComboBox.Text = string.Empty;
            // The boolean is true for any nonzero config value and false only for 0; the other
            // option handlers use the same test with their own keys.
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6296) != 0);
            // The query text comes from formatting HeaderText, which was fixed when the form was
            // built, together with a second resource string.
            string query = TextFormatter.Call(HeaderText, ResourceStrings.Get(43949));
            // The date is copied into a local first because a property such as dateInput.Value
            // cannot be passed by ref.
            DateTime woDate = dateInput.Value;
            // An empty string goes as the second argument, since the combo text was just cleared.
            RefreshFilteredResults(query, string.Empty, SingletonHolder032.Call(ref woDate));
        }

        /// <summary>
        /// Custom, Pair, Single, Group and None share one pattern and differ only in status code
        /// and config keys. Each uses three consecutive keys four apart, for example 6300, 6304 and
        /// 6308 here, for combo type, index and the boolean flag.
        /// </summary>
        private void OnOptionCustomChecked(object sender, System.EventArgs e)
        {
            if (!OptionCustomRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000201XX";
            OspComboBox.Text = string.Empty;
            // The config integer is cast straight to ComboTypeOSPEnum with no range check, so a
            // stored number outside the enum's named members still produces a value.
            OspComboBox.ComboType = (ComboTypeOSPEnum)ConfigValues.Get(6300);
            // ComboType is assigned before SingletonHolder1052 and the index call, so both of
            // those see the new type; moving this line would make them work on the old type.
            SingletonHolder1052.Invoke(OspComboBox);
            ComboIndexSetter.Invoke(OspComboBox, ConfigValues.Get(6304));
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6308) != 0);
            // The timer is passed on only after the combo has been fully reconfigured.
            Singleton141.Invoke(RefreshTimer);
        }

        private void OnOptionPairChecked(object sender, System.EventArgs e)
        {
            if (!OptionPairRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000202XX";
            OspComboBox.Text = string.Empty;
            OspComboBox.ComboType = (ComboTypeOSPEnum)ConfigValues.Get(6312);
            SingletonHolder1052.Invoke(OspComboBox);
            ComboIndexSetter.Invoke(OspComboBox, ConfigValues.Get(6316));
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6320) != 0);
            Singleton141.Invoke(RefreshTimer);
        }

        private void OnOptionSingleChecked(object sender, System.EventArgs e)
        {
            if (!OptionSingleRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000204XX";
            OspComboBox.Text = string.Empty;
            OspComboBox.ComboType = (ComboTypeOSPEnum)ConfigValues.Get(6324);
            SingletonHolder1052.Invoke(OspComboBox);
            ComboIndexSetter.Invoke(OspComboBox, ConfigValues.Get(6328));
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6332) != 0);
            Singleton141.Invoke(RefreshTimer);
        }

        private void OnOptionGroupChecked(object sender, System.EventArgs e)
        {
            if (!OptionGroupRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000205XX";
            OspComboBox.Text = string.Empty;
            OspComboBox.ComboType = (ComboTypeOSPEnum)ConfigValues.Get(6336);
            SingletonHolder1052.Invoke(OspComboBox);
            ComboIndexSetter.Invoke(OspComboBox, ConfigValues.Get(6340));
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6344) != 0);
            Singleton141.Invoke(RefreshTimer);
        }

        private void OnOptionNoneChecked(object sender, System.EventArgs e)
        {
            if (!OptionNoneRadio.Checked)
            {
                return;
            }
            StatusMessage = "410000206XX";
            OspComboBox.Text = string.Empty;
            OspComboBox.ComboType = (ComboTypeOSPEnum)ConfigValues.Get(6348);
            SingletonHolder1052.Invoke(OspComboBox);
            ComboIndexSetter.Invoke(OspComboBox, ConfigValues.Get(6352));
            InstanceHolder090.Invoke(OspComboBox, ConfigValues.Get(6356) != 0);
            Singleton141.Invoke(RefreshTimer);
        }

        /// <summary>
        /// Runs RunSelectedReport but leaves RefreshTimer alone, unlike OnRefreshAndStartTimer.
        /// </summary>
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            RunSelectedReport();
        }

        /// <summary>
        /// Cancel does not close the form in this handler; it only calls ConfigureControls.
        /// </summary>
        private void OnCancelClicked(object sender, System.EventArgs e)
        {
            ConfigureControls();
        }

        private void OnFormShown(object sender, System.EventArgs e)
        {
            // Both visibility-style flags follow the same nonzero test as the option handlers,
            // with keys 6276 and 6280.
            InstanceHolder090.Invoke(ActiveLabel, ConfigValues.Get(6276) != 0);
            InstanceHolder090.Invoke(AutoCheckBox, ConfigValues.Get(6280) != 0);
            // The message path runs only when the grid's value is strictly greater than the
            // threshold; a value equal to it shows nothing.
            if (SingletonHolder090.Invoke(RecordGrid) > ConfigValues.Get(6284))
            {
                // The shown text is built by passing a value from the grid and another config
                // value to CellFormatter, and the last argument is again a nonzero test on a
                // config key.
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(RecordGrid), ConfigValues.Get(6288)), ConfigValues.Get(6292) != 0);
            }
        }

        /// <summary>
        /// Runs the report first and only then passes RefreshTimer to Singleton141, so the
        /// immediate refresh precedes whatever the timer handling does.
        /// </summary>
        private void OnRefreshAndStartTimer(object sender, System.EventArgs e)
        {
            RunSelectedReport();
            Singleton141.Invoke(RefreshTimer);
        }
    }
}
