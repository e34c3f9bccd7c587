/*
 * Loads and saves connection settings through a DBConnect settings store and switches option
 * panels on once the connection is confirmed. On load, if a stored flag matches a resource value,
 * it splits the stored connection string into the path and company-file boxes and fills the
 * password, server, database, checkbox and amount inputs. It then calls ValidateOptions, loads
 * option data and toggles panel visibility. The test button validates the inputs, writes them back
 * as settings, runs QBTestingDialog modally and, on success, applies the same visibility changes
 * and reloads the options.
 */
#region All Using Statements
using TelvoLio;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Singletons;
#endregion

namespace TelvoLio.QBOptions
{
    public partial class QBOptionsUC : UserControl
    {
        #region Global Variables
        private long alertCounter;
        /// <summary>
        /// Set from a constant on both the load path and the successful-test path.
        /// </summary>
        private bool hasComboBoxes;
        /// <summary>
        /// Holds the result of the last test dialog, read back from QBTestingDialog.qbTestSuccess.
        /// </summary>
        private bool qbTestPassed;
        #endregion

        #region Controls
        private IContainer components;
        private GroupPanel panelConnection;
        private GroupPanel panelGeneral;
        private GroupPanel optionsGroup2;
        private TableLayoutPanel layoutMain;
        private TextBoxBase databaseTextBox;
        private TextBoxBase passwordTextBox;
        private CheckBoxX checkUseDefault;
        private TextBoxBase textCompanyPath;
        private TextBoxBase pathTextBox;
        private LabelX labelServer;
        private LabelX labelUser;
        private LabelX labelCompanyFile;
        private LabelX labelDatabase;
        private LabelX labelDefault;
        private LabelX labelVersion;
        private TextBoxBase serverTextBox;
        private LabelX labelDefaultValue;
        private NumericUpDown amountInput;
        private ButtonX buttonTest;
        private TableLayoutPanel comboLayout;
        private LabelX labelRow2A;
        private LabelX labelRow2B;
        private LabelX labelRow2C;
        private LabelX labelRow2D;
        private LabelX labelRow2E;
        private LabelX labelRow2F;
        private LabelX labelRow2G;
        private LabelX labelRow2H;
        private LabelX labelRow2I;
        private LabelX labelRow2J;
        private ComboBoxEx comboRow2A;
        private ComboBoxEx comboRow2B;
        private ComboBoxEx comboRow2C;
        private ComboBoxEx comboRow2D;
        private ComboBoxEx comboRow2E;
        private ComboBoxEx comboRow2F;
        private ComboBoxEx comboRow2G;
        private ComboBoxEx comboRow2H;
        private ComboBoxEx comboRow2I;
        private ComboBoxEx comboRow2J;
        private SwitchButton switchEnabled;
        private ButtonX buttonReset;
        private LabelX labelFooterA;
        private LabelX labelFooterB;
        private TableLayoutPanel layoutThird;
        private ComboBoxEx comboThirdA;
        private ComboBoxEx comboThirdB;
        private ComboBoxEx comboThirdC;
        private ComboBoxEx comboThirdD;
        private ComboBoxEx comboThirdE;
        private LabelX labelThirdA;
        private LabelX labelThirdB;
        private LabelX labelThirdC;
        private LabelX labelThirdD;
        private LabelX labelThirdE;
        private LabelX labelThirdF;
        private LabelX labelThirdG;
        private LabelX labelThirdH;
        private GroupPanel panelTesting;
        private TableLayoutPanel layoutFourth;
        private ComboBoxEx comboFourthA;
        private ComboBoxEx comboFourthB;
        private ComboBoxEx comboFourthC;
        private ComboBoxEx comboFourthD;
        private LabelX labelFourthA;
        private LabelX labelFourthB;
        private LabelX labelFourthC;
        private LabelX labelFourthD;
        private LabelX labelFourthE;
        private LabelX labelFourthF;
        private LabelX labelFourthG;
        private GroupPanel optionsGroup;
        private TableLayoutPanel layoutFifth;
        private LabelX labelGridTitle;
        private DataGridViewX dataGrid;
        private DataGridViewCheckBoxXColumn columnEnabled;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnValue;
        private DataGridViewTextBoxColumn columnType;
        private DataGridViewTextBoxColumn columnNote;
        #endregion

        #region [-------------------- Required Global Variables --------------------]
        /// <summary>
        /// Built when the control is constructed, so settings can be read and written from the
        /// first event onward.
        /// </summary>
        private DBConnect connection = new DBConnect(StringResources.GetString(16745));
        /// <summary>
        /// All tables start empty so they are non-null before any load method runs.
        /// </summary>
        private DataTable tableOptions = new DataTable();
        private DataTable tableColumns = new DataTable();
        private DataTable optionsTable = new DataTable();
        private DataTable lookupTable = new DataTable();
        private DataTable loadedTable = new DataTable();
        #endregion [-------------------- Required Global Variables --------------------]

        public QBOptionsUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The VisibleChanged handlers are attached before any Visible assignment below, so a
        /// visibility change made here already runs OnOptionsLoad or BuildOptionsLayout. Each call
        /// to this handler attaches them once more.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs e)
        {
            optionsGroup2.VisibleChanged += OnOptionsLoad;
            panelConnection.VisibleChanged += BuildOptionsLayout;

            // Fields are filled only when this stored setting equals the resource value that
            // HandleTestClick writes when saving settings.
            if (connection.GetSetting(StringResources.GetString(22747)) == StringResources.GetString(22780))
            {
                string connectionString = connection.GetSetting(StringResources.GetString(22789));
                char[] separators = new char[IntConstants.GetIndex(3436)];
                separators[IntConstants.GetIndex(3440)] = (char)IntConstants.GetIndex(3444);
                // The stored connection string is cut at the separator character placed in the
                // array above.
                string[] parts = connectionString.Split(separators);

                // The path box gets the chosen part with a fixed number of leading characters
                // dropped. A stored string with too few parts, or a part shorter than that offset,
                // throws here.
                pathTextBox.Text = parts[IntConstants.GetIndex(3448)].Substring(IntConstants.GetIndex(3452));
                textCompanyPath.Text = parts[IntConstants.GetIndex(3456)];
                passwordTextBox.Text = connection.GetSetting(StringResources.GetString(22800));

                string database = connection.GetSetting(StringResources.GetString(22821));
                // Both the server and database boxes receive the same stored value.
                serverTextBox.Text = database;
                databaseTextBox.Text = database;

                // A match yields 1 and a mismatch 0, and the box is checked only when that number
                // exceeds the constant. For example, a checkbox saved as checked writes the same
                // resource string compared here, so the comparison yields 1.
                checkUseDefault.Checked = (connection.GetSetting(StringResources.GetString(22842)) == StringResources.GetString(22780) ? 1 : 0) > IntConstants.GetIndex(3460);
                // Convert.ToInt32 returns 0 for a null setting and throws on non-numeric text.
                // NumericUpDown throws if the value lies outside its Minimum and Maximum.
                amountInput.Value = Convert.ToInt32(connection.GetSetting(StringResources.GetString(22855)));

                // Options and tables are loaded only after the restored inputs pass validation.
                if (ValidateOptions())
                {
                    LoadQBOptions();
                    LoadOptionTables();

                    hasComboBoxes = IntConstants.GetIndex(3464) != 0;
                    optionsGroup2.Visible = IntConstants.GetIndex(3468) != 0;
                    panelTesting.Visible = IntConstants.GetIndex(3472) != 0;
                    optionsGroup.Visible = IntConstants.GetIndex(3476) != 0;

                    // The connection panel's visibility changes only when this further stored
                    // setting matches the same resource value.
                    if (connection.GetSetting(StringResources.GetString(22886)) == StringResources.GetString(22780))
                    {
                        panelConnection.Visible = IntConstants.GetIndex(3480) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is saved or tested unless ValidateOptions succeeds.
        /// </summary>
        private void HandleTestClick(object sender, EventArgs e)
        {
            if (ValidateOptions())
            {
                // The checkbox selects one of two format strings. Both receive the trimmed path
                // and company-file text.
                string connectionString = checkUseDefault.Checked
                    ? string.Format(StringResources.GetString(22948), pathTextBox.Text.Trim(), textCompanyPath.Text.Trim())
                    : string.Format(StringResources.GetString(22919), pathTextBox.Text.Trim(), textCompanyPath.Text.Trim());

                // Settings are written before the test runs, so they persist even when the test
                // fails.
                connection.SaveSetting(StringResources.GetString(22789), connectionString, string.Empty);
                connection.SaveSetting(StringResources.GetString(22800), passwordTextBox.Text.Trim(), string.Empty);
                connection.SaveSetting(StringResources.GetString(22821), databaseTextBox.Text.Trim(), string.Empty);
                // The checkbox is stored as one of two resource strings. HandleFormLoad later
                // compares the stored value against the "checked" string.
                connection.SaveSetting(StringResources.GetString(22842), checkUseDefault.Checked ? StringResources.GetString(22780) : StringResources.GetString(22979), string.Empty);
                connection.SaveSetting(StringResources.GetString(22855), amountInput.Value.ToString(), "");

                // The dialog gets a formatted string that combines the database name, the
                // connection string just built and the password.
                using (QBTestingDialog testDialog = new QBTestingDialog(string.Format(StringResources.GetString(22990), databaseTextBox.Text.Trim(), connectionString, passwordTextBox.Text.Trim())))
                {
                    testDialog.ShowDialog();
                    // The result is read inside the using block, before the dialog is disposed.
                    qbTestPassed = testDialog.qbTestSuccess;
                }

                // The same visibility settings and loads as HandleFormLoad's validated branch are
                // applied, but only after a passed test.
                if (qbTestPassed)
                {
                    hasComboBoxes = IntConstants.GetIndex(3484) != 0;
                    optionsGroup2.Visible = IntConstants.GetIndex(3488) != 0;
                    panelTesting.Visible = IntConstants.GetIndex(3492) != 0;
                    optionsGroup.Visible = IntConstants.GetIndex(3496) != 0;
                    LoadQBOptions();
                    LoadOptionTables();
                }
            }
        }
    }
}
