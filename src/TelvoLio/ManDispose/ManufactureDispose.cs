/*
 * A DotNetBar Office-style Windows Forms dialog whose constructor passes its five arguments to
 * static helpers and then builds the designer controls. On load it shows an FMask overlay, sets
 * fallbackRadio from a configuration row, rebuilds the tables, optionally adds grid columns, and
 * puts every input back to its starting values. Three radio handlers each clear osTypeCombo and
 * the search results. The delete option then runs a date-filtered search straight away, while the
 * manual and import options reconfigure the combo. Closing restores the panel and radio state and
 * disposes the overlay, so load must run again before maskHost is used.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using DYMO.Label.Framework;
using TelvoLio.ManControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose: OfficeForm
    {
        #region FIELDS
        private DataTable matchedTable;
        private ILabel labelWriter;
        private FMask maskHost;
        private int selectedId;
        private long alertId;
        private IContainer components;
        private PanelEx mainPanel;
        private GroupPanel optionsGroup;
        private ComboBoxOSP osTypeCombo;
        private RadioButton deleteRadio;
        private RadioButton customRadio;
        private RadioButton firstOptionRadio;
        private RadioButton importRadio;
        private RadioButton manualRadio;
        private DateTimeInput dateInput;
        private LabelX dateLabel;
        private ButtonX printButton;
        private ButtonX closeButton;
        private TextBoxX codeTextBox;
        private LabelX codeLabel;
        private Highlighter validationHighlighter;
        private ComboBoxMan firstSelectCombo;
        private LabelX firstSelectLabel;
        private ComboBoxMan secondSelectCombo;
        private LabelX secondSelectLabel;
        private ComboBoxMan thirdSelectCombo;
        private LabelX thirdSelectLabel;
        private Panel switchPanel;
        private SwitchButton enableSwitch;
        private LabelX switchLabel;
        private LabelX quantityLabel;
        private NumericUpDown quantityInput;
        private LabelX unitLabel;
        private ComboBoxMan fourthSelectCombo;
        private TableLayoutPanel gridLayout;
        private DataGridViewX resultGrid;
        private DataGridViewTextBoxColumn colItemCode;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colUnitPrice;
        private DataGridViewTextBoxColumn colLotNumber;
        private DataGridViewTextBoxColumn colExpiry;
        private DataGridViewTextBoxColumn colSerial;
        private DataGridViewTextBoxColumn colWarehouse;
        private DataGridViewTextBoxColumn colBin;
        private DataGridViewTextBoxColumn colBatch;
        private DataGridViewTextBoxColumn colNotes;
        private DataGridViewTextBoxColumn colCustomer;
        private DataGridViewTextBoxColumn colOrder;
        private DataGridViewCheckBoxColumn colSelected;
        private DataGridViewCheckBoxColumn colPrinted;
        private DataGridViewCheckBoxColumn colVerified;
        private DataGridViewTextBoxColumn colCreated;
        private DataGridViewTextBoxColumn colModified;
        private DataGridViewCheckBoxColumn colActive;
        private DataGridViewTextBoxColumn colRemarks;
        private DataGridViewTextBoxColumn colReference;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colOwner;
        private DataGridViewTextBoxColumn colCategory;
        private DataGridViewTextBoxColumn colSubCategory;
        private DataGridViewTextBoxColumn colMarking;
        private DataGridViewTextBoxColumn colPackSize;
        private DataGridViewTextBoxColumn colWeight;
        private DataGridViewTextBoxColumn colVolume;
        private DataGridViewTextBoxColumn colLength;
        private DataGridViewTextBoxColumn colWidth;
        private DataGridViewTextBoxColumn colHeight;
        private DataGridViewTextBoxColumn colDepth;
        private DataGridViewTextBoxColumn colBarcode;
        private DataGridViewTextBoxColumn colLocation;
        private DataGridViewTextBoxColumn colZone;
        private DataGridViewTextBoxColumn colAisle;
        private DataGridViewTextBoxColumn colShelf;
        private DataGridViewTextBoxColumn colLevel;
        private DataGridViewCheckBoxColumn colHazard;
        private DataGridViewCheckBoxColumn colFragile;
        private DataGridViewCheckBoxColumn colChilled;
        private DataGridViewTextBoxColumn colTariff;
        private DataGridViewTextBoxColumn colOrigin;
        private TableLayoutPanel buttonLayout;
        private TelvoLio.Controls.TextBoxBase firstInputBox;
        private TelvoLio.Controls.TextBoxBase secondInputBox;
        private TelvoLio.Controls.TextBoxBase thirdInputBox;
        private TelvoLio.Controls.TextBoxBase fourthInputBox;
        private TelvoLio.Controls.TextBoxBase fifthInputBox;
        private TelvoLio.Controls.TextBoxBase sixthInputBox;
        private TelvoLio.Controls.TextBoxBase seventhInputBox;
        private TelvoLio.Controls.TextBoxBase eighthInputBox;
        private ButtonX resetButton;
        private RadioButton fallbackRadio;
        private LabelX statusLabel;
        private string lastStatus = string.Empty;
        private DataTable cacheTable = new DataTable();
        private DataTable detailTable = new DataTable();
        private DataTable dataTable2 = new DataTable();
        private DataTable dataTable = new DataTable();
        private SqlDataAccess dataAccess = new SqlDataAccess();
        /// <summary>
        /// Built from a resource string when the form is constructed, before any handler runs, so
        /// every query path sees the same connection object.
        /// </summary>
        private DBConnect connection = new DBConnect(ResourceStrings.Get(1894));
        private PdfExporter queryBuilder = new PdfExporter();
        /// <summary>
        /// Resolved once per instance; OnStandardRadioChanged formats it into the search filter
        /// each time the delete option is checked.
        /// </summary>
        private string lookupKey = ResourceStrings.Get(94479);
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Each argument goes to its own static helper before InitializeComponent, so the values
        /// are in place before any control is created. No argument is kept in an instance field.
        /// </summary>
        public ManufactureDispose(Int32 user_id, bool DYMO, string MachineID, DataTable storeInfo, bool nfaFeature)
        {
            SharedHolder03.Invoke(user_id);
            SingletonHolder51.Invoke(DYMO);
            SingletonHolder09.Invoke(MachineID);
            StoreInfoSetter.Invoke(storeInfo);
            NfaFeatureSetter.Invoke(nfaFeature);

            InitializeComponent();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// The first query result is only tested with StringChecker. When the check returns false,
        /// the same query runs again and that second result is returned unchanged. Otherwise a
        /// paged table is filled, and the two cells picked by configured row indexes and
        /// resource-named columns are combined with a separator by InstanceHolder144. A null cell
        /// becomes a null part through the ?. operator, not an exception.
        /// </summary>
        private string DisplayName
        {
            get
            {
                if (!StringChecker.Invoke(dataAccess.ExecuteStringQuery(ResourceStrings.Get(88859))))
                {
                    return dataAccess.ExecuteStringQuery(ResourceStrings.Get(88859));
                }

                DataTable table = dataAccess.FillPagedTable(ResourceStrings.Get(88898), SingletonHolder0252.Invoke(), ConfigValues.Get(30068), "", "", ConfigValues.Get(30072) != 0);
                string first = table.Rows[ConfigValues.Get(30076)][ResourceStrings.Get(88993)]?.ToString();
                string separator = ResourceStrings.Get(89020);
                string second = table.Rows[ConfigValues.Get(30080)][ResourceStrings.Get(89027)]?.ToString();
                return InstanceHolder144.Invoke(first, separator, second);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The overlay is owned by this form and shown before the tables are rebuilt, so it
            // stays up while the slower setup below runs.
            maskHost = new FMask(this);
            maskHost.Show(this);
            // The initial state of fallbackRadio comes from a configured row and column of the
            // table returned by SingletonHolder121, converted through BoolConverter.
            SingletonHolder082.Apply(fallbackRadio, BoolConverter.Invoke(SingletonHolder121.Invoke().Rows[ConfigValues.Get(30084)][ResourceStrings.Get(89048)]));
            RebuildTables();

            // The extra columns are added only when SingletonHolder0013 reports true, after
            // RebuildTables, so they join the freshly built structure.
            if (SingletonHolder0013.Invoke())
            {
                AddColumns();
            }

            // Runs last, so controls are reset against tables that already exist.
            ResetControls();
        }

        private void OnFormClosing(object sender, EventArgs e)
        {
            // deleteRadio.Checked is set from one configured value while SingletonHolder094 is
            // applied, then set again from a second value, so the helper sees the first state and
            // the form keeps the second.
            InstanceHolder090.Apply(mainPanel, ConfigValues.Get(30088) != 0);
            deleteRadio.Checked = ConfigValues.Get(30092) != 0;
            SingletonHolder094.Apply(deleteRadio);
            deleteRadio.Checked = ConfigValues.Get(30096) != 0;
            // maskHost is null after this, so any later use before OnFormLoad runs again would
            // throw a NullReferenceException.
            maskHost.Dispose();
            maskHost = null;
        }

        /// <summary>
        /// Returns the form to its starting values. It clears the cached and detail rows, the code
        /// box, all four selection combos and all eight input boxes, then recomputes selectedId
        /// from configured bounds.
        /// </summary>
        private void ResetControls()
        {
            SingletonHolder140.Apply(resetButton);
            SingletonHolder45.Apply(dateInput, InstanceHolder094.Invoke());
            SharedHolder26.Apply(dateInput, InstanceHolder094.Invoke());
            // Only the rows are removed. The column structure built by RebuildTables stays in
            // place for the next search.
            cacheTable.Rows.Clear();
            detailTable.Rows.Clear();
            codeTextBox.Text = string.Empty;
            deleteRadio.Checked = ConfigValues.Get(30100) != 0;
            SingletonHolder094.Apply(deleteRadio);
            // Setting SelectedIndex can change a combo's Text, so Text is cleared afterwards to
            // leave each box visibly empty whatever index was chosen.
            secondSelectCombo.SelectedIndex = ConfigValues.Get(30104);
            secondSelectCombo.Text = string.Empty;
            thirdSelectCombo.SelectedIndex = ConfigValues.Get(30108);
            thirdSelectCombo.Text = string.Empty;
            fourthSelectCombo.SelectedIndex = ConfigValues.Get(30112);
            fourthSelectCombo.Text = string.Empty;
            firstSelectCombo.SelectedIndex = ConfigValues.Get(30116);
            firstSelectCombo.Text = string.Empty;
            seventhInputBox.Text = string.Empty;
            firstInputBox.Text = string.Empty;
            fifthInputBox.Text = string.Empty;
            eighthInputBox.Text = string.Empty;
            sixthInputBox.Text = string.Empty;
            thirdInputBox.Text = string.Empty;
            secondInputBox.Text = string.Empty;
            fourthInputBox.Text = string.Empty;
            // Computed last, after every input is cleared, from InstanceHolder079 and two
            // configured values.
            selectedId = SharedHolder10.Apply(InstanceHolder079.Invoke(), ConfigValues.Get(30120), ConfigValues.Get(30124));
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic is resolved from this form instance, so any form using the same
            // resolver gets its own topic.
            Singleton064.Apply(HelpTopicResolver.Invoke(this));
        }

        /// <summary>
        /// CheckedChanged fires when a radio is cleared as well as when it is set, so the body runs
        /// only for the newly checked button.
        /// </summary>
        private void OnStandardRadioChanged(object sender, EventArgs e)
        {
            if (deleteRadio.Checked)
            {
                osTypeCombo.Text = string.Empty;
                // Old results are cleared before the new search, so rows from another option never
                // mix with these.
                ClearSearchResults();
                InstanceHolder090.Apply(osTypeCombo, ConfigValues.Get(30128) != 0);
                string filter = TextFormatter.Invoke(lookupKey, ResourceStrings.Get(89063));
                string extra = string.Empty;
                // The date is read into a local because SingletonHolder032 takes it by ref. Its
                // result becomes the third search argument, next to the formatted filter and an
                // empty extra clause.
                DateTime date = SingletonHolder0883.Apply(dateInput);
                SearchAndShowResults(filter, extra, SingletonHolder032.Invoke(ref date));
                // Set only after the search call, so a search that throws leaves the previous
                // status text in place.
                lastStatus = ResourceStrings.Get(40199);
            }
        }

        /// <summary>
        /// Unlike the delete option, this runs no search. It only switches the combo to the
        /// configured type and refreshes it, leaving the user to choose.
        /// </summary>
        private void OnManualRadioChanged(object sender, EventArgs e)
        {
            if (manualRadio.Checked)
            {
                osTypeCombo.Text = string.Empty;
                ClearSearchResults();
                SingletonHolder39.Apply(osTypeCombo, (ComboTypeOSPEnum)ConfigValues.Get(30132));
                SingletonHolder1052.Apply(osTypeCombo);
                // Set after both helper calls, so the index refers to the items the combo holds
                // once its type has changed.
                osTypeCombo.SelectedIndex = ConfigValues.Get(30136);
                lastStatus = ResourceStrings.Get(40206);
                InstanceHolder090.Apply(osTypeCombo, ConfigValues.Get(30140) != 0);
            }
        }

        /// <summary>
        /// Mirrors the manual handler step for step, with its own configured combo type, start
        /// index, enabled flag and status string.
        /// </summary>
        private void OnImportRadioChanged(object sender, EventArgs e)
        {
            if (importRadio.Checked)
            {
                osTypeCombo.Text = string.Empty;
                ClearSearchResults();
                SingletonHolder39.Apply(osTypeCombo, (ComboTypeOSPEnum)ConfigValues.Get(30144));
                SingletonHolder1052.Apply(osTypeCombo);
                osTypeCombo.SelectedIndex = ConfigValues.Get(30148);
                lastStatus = ResourceStrings.Get(40213);
                InstanceHolder090.Apply(osTypeCombo, ConfigValues.Get(30152) != 0);
            }
        }
        #endregion
    }
}
