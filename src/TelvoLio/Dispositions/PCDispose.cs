/*
 * A WinForms user control for entering disposition records. On load it builds an in-memory page
 * table with nine columns and binds it to one grid. It fills a second grid from a database query
 * on the shared connection, and moves and resizes controls when the large layout was chosen at
 * construction. ValidateInputs gathers a message for each empty required field and shows them in
 * one desktop alert. ClearInputs blanks the inputs, empties the page table and reloads the query
 * results, and ResetForm may reset the date before doing the same.
 */
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class PCDispose : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared by the constructor, LoadDispositions and ResetForm, so every query and check in
        /// this control goes through one connection object.
        /// </summary>
        private DBConnect connection;
        /// <summary>
        /// Gets its nine columns in HandleLoad, is bound to pagesGrid there, and is emptied again
        /// by ClearInputs.
        /// </summary>
        private System.Data.DataTable pageTable;
        /// <summary>
        /// Replaced by a new table on every LoadDispositions call rather than refilled, and then
        /// rebound to sourceGrid.
        /// </summary>
        private System.Data.DataTable resultTable;
        /// <summary>
        /// Decided once at construction from the screen bounds and read only in HandleLoad, so
        /// later changes to the screen do not move the controls again.
        /// </summary>
        private bool useLargeLayout;
        private int lastSavedId;
        private int userLevel;
        public bool validated;
        /// <summary>
        /// Starts at the default zero and only ever grows by the configured step in ValidateInputs,
        /// so successive alerts are passed different values while that step is nonzero.
        /// </summary>
        private long alertCounter;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.DataGridViewX pagesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn9;
        private DevComponents.DotNetBar.Controls.GroupPanel optionsPanel;
        private System.Windows.Forms.RadioButton radioOption1;
        private System.Windows.Forms.RadioButton radioOption2;
        private System.Windows.Forms.RadioButton radioOption3;
        private System.Windows.Forms.RadioButton radioOption4;
        private System.Windows.Forms.RadioButton radioOption5;
        private TelvoLio.Controls.TextBoxBase noteBox;
        private DevComponents.DotNetBar.LabelX labelFirst;
        private DevComponents.DotNetBar.LabelX labelSecond;
        private DevComponents.DotNetBar.Controls.TextBoxX countBox;
        private DevComponents.DotNetBar.ButtonX saveButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.LabelX labelDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput;
        private DevComponents.DotNetBar.LabelX labelReference;
        private DevComponents.DotNetBar.LabelX labelAmount;
        private TelvoLio.Controls.TextBoxBase titleBox;
        private TelvoLio.Controls.TextBoxBase nameBox2;
        private DevComponents.DotNetBar.LabelX labelCode;
        private DevComponents.DotNetBar.LabelX labelName;
        private DevComponents.DotNetBar.LabelX labelStatus;
        private TelvoLio.Controls.TextBoxBase authorBox;
        private DevComponents.DotNetBar.LabelX labelDescription;
        private TelvoLio.Controls.TextBoxBase pathBox;
        private DevComponents.DotNetBar.LabelX labelRemarks;
        private DevComponents.DotNetBar.LabelX labelLocation;
        private DevComponents.DotNetBar.LabelX labelDepartment;
        private TelvoLio.Controls.TextBoxBase nameBox;
        private TelvoLio.Controls.ComboBoxBase typeCombo;
        private TelvoLio.Controls.TextBoxBase notesBox;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        private TelvoLio.Controls.ComboBoxBase categoryBox;
        private TelvoLio.Controls.ComboBoxBase statusBox;
        private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
        private DevComponents.DotNetBar.Controls.DataGridViewX sourceGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryColumn9;

        public PCDispose()
        {
            // The connection and the layout flag are set before InitializeComponent, so they
            // already exist when the designer-created controls are built and their events wired.
            connection = new DBConnect(DefaultValues.GetString(30596));
            pageTable = new System.Data.DataTable();
            System.Drawing.Rectangle screenBounds = ResourceToken17.Invoke(DuneGrove.Get());
            // The size comparison becomes 1 or 0 and is then matched against a resolved integer.
            // For example, if that integer is 1, a measure above the threshold gives the large
            // layout and anything else the normal one.
            useLargeLayout = (Sentinel065.Get(ref screenBounds) > ConstantResolver.ReadInt32(49804) ? 1 : 0) == ConstantResolver.ReadInt32(49808);
            lastSavedId = ConstantResolver.ReadInt32(49812);
            userLevel = InvoiceOptions.Get();
            validated = ConstantResolver.ReadInt32(49816) != 0;
            InitializeComponent();
        }
        private void HandleLoad(object sender, System.EventArgs e)
        {
            // The date input is set from DuneFactory both before and after the page table and
            // query setup, so the load steps in between cannot leave it with a different value.
            EmberOutpost.Invoke(dateInput, DuneFactory.Get());
            // The first column is typed int and the other eight string, and the grid is bound only
            // after all nine exist, so it binds against the complete schema.
            System.Data.DataColumn column1 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(2289), TypeResolver.Get(typeof(int).TypeHandle));
            System.Data.DataColumn column2 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9479), TypeResolver.Get(typeof(string).TypeHandle));
            System.Data.DataColumn column3 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(19880), TypeResolver.Get(typeof(string).TypeHandle));
            System.Data.DataColumn column4 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9535), TypeResolver.Get(typeof(string).TypeHandle));
            System.Data.DataColumn column5 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9611), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9577), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9425), TypeResolver.Get(typeof(string).TypeHandle));
            System.Data.DataColumn column8 = ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(9649), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(pageTable), DefaultValues.GetString(17852), TypeResolver.Get(typeof(string).TypeHandle));
            // The query results are loaded before pagesGrid is bound, so sourceGrid is filled
            // first.
            LoadDispositions();
            BirchWaypoint.Invoke(dateInput, DuneFactory.Get());
            ResourceToken31.Invoke(pagesGrid, pageTable);
            if (useLargeLayout)
            {
                // Large layout only: both grids get new sizes and four controls are moved.
                // pagesGrid is both resized and repositioned, so editing one of these lines
                // without the other can overlap it with the options panel.
                InstanceHolder1102.Invoke(sourceGrid, new System.Drawing.Size(ConstantResolver.ReadInt32(47072), ConstantResolver.ReadInt32(47076)));
                InstanceHolder1102.Invoke(pagesGrid, new System.Drawing.Size(ConstantResolver.ReadInt32(47080), ConstantResolver.ReadInt32(47084)));
                InstanceHolder0882.Invoke(optionsPanel, new System.Drawing.Point(ConstantResolver.ReadInt32(47088), ConstantResolver.ReadInt32(47092)));
                InstanceHolder0882.Invoke(labelFirst, new System.Drawing.Point(ConstantResolver.ReadInt32(47096), ConstantResolver.ReadInt32(47100)));
                InstanceHolder0882.Invoke(noteBox, new System.Drawing.Point(ConstantResolver.ReadInt32(47104), ConstantResolver.ReadInt32(47108)));
                InstanceHolder0882.Invoke(pagesGrid, new System.Drawing.Point(ConstantResolver.ReadInt32(47112), ConstantResolver.ReadInt32(47116)));
            }
            // The last step of loading is the same Holder131 call on nameBox that ClearInputs ends
            // with.
            bool focused = Holder131.Invoke(nameBox);
        }
        private void LoadDispositions()
        {
            // Runs a fixed stored query with empty string arguments, so the source grid always
            // shows the same unfiltered result set.
            string query = DefaultValues.GetString(103874);
            resultTable = QueryExecutor.Invoke(connection, query, ConstantResolver.ReadInt32(47120), ConstantResolver.ReadInt32(47124), "", "", "", ConstantResolver.ReadInt32(47128) != 0);
            ResourceToken31.Invoke(sourceGrid, resultTable);
            // The status text is refreshed after every reload, including the reload inside
            // ClearInputs.
            UpdateStatusText();
        }
        private void HandleHelp(object sender, System.Windows.Forms.HelpEventArgs helpEvent)
        {
            InstanceHolder0894.Invoke(SingletonHolder068.Get(this));
        }
        private void ClearInputs()
        {
            // lastSavedId is set back to its resolved starting value, so no earlier save is
            // carried into the next entry.
            lastSavedId = ConstantResolver.ReadInt32(47132);
            TextSetter.Invoke(pathBox, string.Empty);
            TextSetter.Invoke(authorBox, string.Empty);
            TextSetter.Invoke(nameBox, string.Empty);
            // The type combo is reset through Sentinel141 with a resolved value rather than having
            // its text blanked as the other boxes do.
            Sentinel141.Invoke(typeCombo, ConstantResolver.ReadInt32(47136));
            TextSetter.Invoke(titleBox, string.Empty);
            TextSetter.Invoke(nameBox2, string.Empty);
            TextSetter.Invoke(categoryBox, string.Empty);
            TextSetter.Invoke(statusBox, string.Empty);
            TextSetter.Invoke(notesBox, string.Empty);
            TextSetter.Invoke(countBox, string.Empty);
            // The save button's enabled state comes from a resolved flag, so whether it is on
            // after a clear depends on that value.
            ControlEnabler.Invoke(saveButton, ConstantResolver.ReadInt32(47140) != 0);
            TextSetter.Invoke(noteBox, string.Empty);
            // The page table is processed by InstanceHolder0073 and then ChangeCommitter before
            // the database reload, so its rows are settled before the grids are refreshed.
            InstanceHolder0073.Invoke(pageTable);
            ChangeCommitter.Invoke(pageTable);
            LoadDispositions();
            Holder131.Invoke(nameBox);
        }
        private void ResetForm()
        {
            // The date input is reset only when this connection check on a fixed string returns
            // false, while the inputs are cleared in every case.
            if (!InstanceHolder0043.Invoke(connection, DefaultValues.GetString(52232)))
            {
                BirchWaypoint.Invoke(dateInput, DuneFactory.Get());
            }
            ClearInputs();
        }
        private bool ValidateInputs()
        {
            // Only five fields are required here: nameBox, pathBox, authorBox, titleBox and
            // notesBox. The combos, countBox and noteBox are never checked, and each field that
            // matches the empty string adds one message, in this order.
            System.Collections.Generic.List<string> errors = InstanceHolder144.Get();
            if (Holder117.Get(ControlValueReader.Invoke(nameBox), string.Empty))
            {
                SelfHolder136.Invoke(errors, DefaultValues.GetString(57676));
            }
            if (Holder117.Get(ControlValueReader.Invoke(pathBox), string.Empty))
            {
                SelfHolder136.Invoke(errors, DefaultValues.GetString(57748));
            }
            if (Holder117.Get(ControlValueReader.Invoke(authorBox), string.Empty))
            {
                SelfHolder136.Invoke(errors, DefaultValues.GetString(57822));
            }
            if (Holder117.Get(ControlValueReader.Invoke(titleBox), string.Empty))
            {
                SelfHolder136.Invoke(errors, DefaultValues.GetString(62571));
            }
            if (Holder117.Get(ControlValueReader.Invoke(notesBox), string.Empty))
            {
                SelfHolder136.Invoke(errors, DefaultValues.GetString(101272));
            }
            // An alert is shown only when the error count is above the resolved threshold, and
            // with no errors the method goes straight to the last return.
            if (InstanceHolder1304.Invoke(errors) > ConstantResolver.ReadInt32(47144))
            {
                string message = DefaultValues.GetString(60077);
                int index = ConstantResolver.ReadInt32(47148);
                // Starting from a header string, each message is joined with a separator string.
                // For example, with a start index of 0, a step of 1 and errors A and B, A and then
                // B are each added with the separator in list order.
                while (index < InstanceHolder1304.Invoke(errors))
                {
                    message = TextJoiner.Get(message, InstanceHolder0112.Invoke(errors, index), DefaultValues.GetString(1672));
                    index += ConstantResolver.ReadInt32(47152);
                }
                // The counter is raised before the alert is built, so this alert gets the new
                // value, not the one used by the previous alert.
                alertCounter += ConstantResolver.ReadInt32(47156);
                AlertDisplay.Invoke(AlertFactory.Get(DuneHatch.Get(DefaultValues.GetString(31555), message), alertCounter, ConstantResolver.ReadInt32(47160), ConstantResolver.ReadInt32(47164), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(47168), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(47172)));
                // On this path the alert has already been shown before the resolved flag is
                // returned, so callers don't need to report the errors again.
                return ConstantResolver.ReadInt32(47176) != 0;
            }
            // Reached when the error count did not exceed the threshold, and the result comes from
            // a separate resolved flag.
            return ConstantResolver.ReadInt32(47180) != 0;
        }
    }
}
