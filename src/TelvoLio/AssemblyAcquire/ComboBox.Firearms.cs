/*
 * Fills a DevComponents ComboBoxEx from stored procedures chosen by ComboType and ties its state
 * to sibling controls on the same parent. Before each load, InitLayout and OnCreateControl set the
 * gateway's connection string from Catalog. GetComboFirearmsData then runs the matching procedure,
 * keys the table, drops rows whose Index column value repeats or is empty, and replaces
 * ComboDataDT. SetComboParameters binds that table and picks display, value and watermark fields
 * for each type. On a selection change, the control reads sibling combos to make sibling text
 * boxes editable or read-only, renames itself from the selected value, and raises the selection
 * event only when HaltSelection is false.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Collections;
using DataAccess;
using TelvoLio.Manufacturing.Properties;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// ComboBox populated with firearms related data from the server (Sku, Manufacturer, Importer, Model, Description,
    /// Customer, Vendor or country of origin).  Includes properties catalog and cboType (meaning which list to display)
    /// </summary>
    public partial class ComboBoxFirearms : ComboBoxEx
    {
        #region class level variables

        private DataAccess _da = new DataAccess();
        /// <summary>
        /// Runs every query this control makes; its connection string is overwritten from Catalog
        /// each time the control is laid out or created.
        /// </summary>
        private SqlDataAccess _gateway = new SqlDataAccess();
        /// <summary>
        /// Public and replaced by a new table on every load, so a reference taken earlier keeps
        /// pointing at old rows rather than at what the combo shows.
        /// </summary>
        public DataTable ComboDataDT;
        private bool _required = true;
        /// <summary>
        /// Holds the HaltSelection property
        /// </summary>
        private bool _haltSelection = false;
        private bool _capsOnly = false;
        private string _modString = string.Empty;
        private string _manString = string.Empty;
        private string _skuString = string.Empty;
        private string _selectString = string.Empty;
        private DBCatalogEnum _catalog = DBCatalogEnum.Manufacturing;
        /// <summary>
        /// Not initialised here, so it holds the enum's zero value until the property is set.
        /// </summary>
        private ComboTypeFirearmsEnum _comboType;
        /// <summary>
        /// Created only by InitializeComponent and otherwise stays null, a case Dispose allows for.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region properties

        [Browsable(true),
        Description("If true comboBox cannot be left blank"),
        Category("TelvoLio"),
        DefaultValue(true)]
        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }

        [Browsable(true),
        Description("If true only allows CAPS in ComboBoxFirearms"),
        Category("TelvoLio"),
        DefaultValue(false)]
        public bool CapsOnly
        {
            get { return _capsOnly; }
            set { _capsOnly = value; }
        }

        /// <summary>
        /// Only the raising of SelectedIndexChanged is suppressed; the sibling read-only update and
        /// the rename in OnSelectedIndexChanged still run.
        /// </summary>
        [Browsable(true),
        Description("Set this to true to keep the selected index from firing"),
        Category("TelvoLio"),
        DefaultValue(false)]
        public bool HaltSelection
        {
            get { return _haltSelection; }
            set { _haltSelection = value; }
        }

        [Browsable(false),
        Description("Specify the Model value to populate the ComboBoxFirearms"),
        Category("TelvoLio")]
        public string ModString
        {
            get { return _modString; }
            set { _modString = value; }
        }

        [Browsable(false),
        Description("Specify the Manufacturer value to populate the ComboBoxFirearms"),
        Category("TelvoLio")]
        public string ManString
        {
            get { return _manString; }
            set { _manString = value; }
        }

        [Browsable(false),
        Description("Specify the SKU value to populate the ComboBoxFirearms"),
        Category("TelvoLio")]
        public string SkuString
        {
            get { return _skuString; }
            set { _skuString = value; }
        }

        [Browsable(false),
        Description("Specify the SQL Select statement to populate the ComboBoxFirearms"),
        Category("TelvoLio")]
        public string SelectString
        {
            get { return _selectString; }
            set { _selectString = value; }
        }

        /// <summary>
        /// Read by GetConnection: Manufacturing selects the manufacturing connection string, while
        /// Inventory and any other value select the inventory one.
        /// </summary>
        [Browsable(true),
        Description("DB Catalog to use"),
        Category("TelvoLio"),
        DefaultValue(DBCatalogEnum.Manufacturing)]
        public DBCatalogEnum Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

        /// <summary>
        /// Selects both the stored procedure run in GetComboFirearmsData and the binding applied in
        /// SetComboParameters; the list is not reloaded when this changes.
        /// </summary>
        [Browsable(true),
         Description("Specify what data is displayed in the combobox"),
         Category("TelvoLio"),
         DefaultValue(ComboTypeFirearmsEnum.Sku)]
        public ComboTypeFirearmsEnum ComboType
        {
            get { return _comboType; }
            set { _comboType = value; }
        }

        #endregion

        #region constructor

        public ComboBoxFirearms()
        {
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Sets the connection and loads the combo data when the control is laid out
        /// </summary>
        protected override void InitLayout()
        {
            // The connection is chosen from Catalog at this moment, so Catalog has to be set
            // before the control is laid out. The list is loaded again when the control is
            // created; changing it after that does not reload the list.
            _gateway.ConnectionString = GetConnection();
            base.InitLayout();
            // DesignMode keeps the database query from running inside the designer.
            if (!DesignMode)
            {
                GetComboFirearmsData();
            }
        }

        /// <summary>
        /// Loads again with the current Catalog and ComboType and binds only afterwards, because
        /// SetComboParameters binds whatever ComboDataDT holds at that moment.
        /// </summary>
        protected override void OnCreateControl()
        {
            _gateway.ConnectionString = GetConnection();
            base.OnCreateControl();
            if (!DesignMode)
            {
                GetComboFirearmsData();
                SetComboParameters();
            }
        }

        /// <summary>
        /// Scans controls that share this parent and have exactly this class for a Manufacturer
        /// combo. Empty text ends the scan with false, text longer than five characters gives true,
        /// and shorter text moves on to the next combo. For example "Colt" (4 characters) is
        /// skipped, while "Remington" gives true. Any exception, such as a null Parent, is
        /// swallowed and yields false.
        /// </summary>
        bool IsManufacturingDbAssigned()
        {
            bool imodb = false;

            try
            {
                // The comparison is on the exact runtime type, so controls derived from this class
                // are not matched.
                foreach (Control c in this.Parent.Controls)
                {
                    if (c.GetType() == this.GetType())
                    {
                        ComboBoxFirearms v = c as ComboBoxFirearms;
                        if (v != null && v.ComboType == ComboTypeFirearmsEnum.Manufacturer)
                        {
                            if (string.IsNullOrEmpty(v.Text))
                            {
                                return imodb;
                            }
                            if (v.Text.Length > 5)
                            {
                                imodb = true;
                                break;  //only true once
                            }
                        }
                    }

                }
            }
            catch { }
            return imodb;

        }

        /// <summary>
        /// Same scan and outcomes as IsManufacturingDbAssigned, but it looks for combos whose
        /// ComboType is Importer.
        /// </summary>
        bool IsInventoryDbAssigned()
        {
            bool iinvdb = false;

            try
            {
                foreach (Control c in this.Parent.Controls)
                {
                    if (c.GetType() == this.GetType())
                    {
                        ComboBoxFirearms v = c as ComboBoxFirearms;
                        if (v != null && v.ComboType == ComboTypeFirearmsEnum.Importer)
                        {
                            if (string.IsNullOrEmpty(v.Text))
                            {
                                return iinvdb;
                            }
                            if (v.Text.Length > 5)
                            {
                                iinvdb = true;
                                break;  //only true once
                            }
                        }
                    }

                }
            }
            catch { }
            return iinvdb;

        }

        /// <summary>
        /// Removes every row whose value in the given column repeats the value of an earlier row
        /// </summary>
        /// <param name="dTable">Table to clean</param>
        /// <param name="colName">Column whose values must be unique</param>
        /// <returns>The cleaned table</returns>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // Keys are the column values and each key is stored once; DBNull.Value is a single
            // shared key, so only the first row with a null value survives.
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            foreach (DataRow drow in dTable.Rows)
            {
                // Rows are only collected here because removing them from Rows while enumerating
                // it would throw.
                if (hTable.Contains(drow[colName]))
                {
                    // add this row  to the list of duplicate rows
                    duplicateList.Add(drow);
                }
                else
                {
                    hTable.Add(drow[colName], string.Empty);
                }
            }
            // Example: values A, B, A, C mark only the third row, and the table keeps A, B, C in
            // their original order.
            foreach (DataRow dRow in duplicateList) dTable.Rows.Remove(dRow);

            // The table passed in is changed in place and returned as the same instance.
            return dTable;
        }

        /// <summary>
        /// Puts an empty row at index 0 of ComboDataDT; AcceptChanges makes it count as unchanged
        /// rather than added. ComboDataDT must already be loaded.
        /// </summary>
        private void GetFirearmsRows()
        {
            DataRow dataRow = ComboDataDT.NewRow();
            ComboDataDT.Rows.InsertAt(dataRow, 0);
            ComboDataDT.AcceptChanges();
        }

        /// <summary>
        /// Like GetFirearmsRows, but the first column of the inserted top row holds the localized
        /// all-items text.
        /// </summary>
        private void AddItemToComboRow()
        {
            DataRow dataRow = ComboDataDT.NewRow();
            dataRow[0] = Language.Strings.ALL_ITEMS;
            ComboDataDT.Rows.InsertAt(dataRow, 0);
            ComboDataDT.AcceptChanges();
        }

        private string GetConnection()
        {
            switch (_catalog)
            {
                case DBCatalogEnum.Manufacturing:
                    return Settings.Default.ManufacturingConnectionString;
                case DBCatalogEnum.Inventory:
                    return Settings.Default.InventoryConnectionString;
                // Any catalog value other than Manufacturing falls back to the inventory
                // connection.
                default:
                    return Settings.Default.InventoryConnectionString;
            }
        }

        /// <summary>
        /// Returns the text of the sibling ComboBoxFirearms showing the given type
        /// </summary>
        private string GetComboText(ComboTypeFirearmsEnum comboType)
        {
            // Returns the text of the first control that has exactly this class and the requested
            // ComboType, and that control can be this one. No match, or an exception such as a
            // missing Parent, gives an empty string.
            string text = string.Empty;

            try
            {
                foreach (Control c in this.Parent.Controls)
                {
                    if (c.GetType() == this.GetType())
                    {
                        ComboBoxFirearms v = c as ComboBoxFirearms;
                        // The exact-type check above ensures that the cast succeeds here.
                        if (v.ComboType == comboType)
                        {
                            return v.Text;
                        }
                    }
                }
            }
            catch { }
            return text;
        }

        /// <summary>
        /// This method populates the combobox table for the selected combo type
        /// </summary>
        private void GetComboFirearmsData()
        {
            string selectSql;

            // A fresh table, so the Blank case leaves an empty table without columns behind.
            ComboDataDT = new DataTable();

            // Each branch calls its procedure with the same paging arguments and then sets a
            // primary key on the column that the list is unique by, so later inserts with an
            // existing key throw.
            switch (_comboType)
            {
                case ComboTypeFirearmsEnum.Sku:
                    selectSql = "[usp_FirearmsSelectSKU]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "",  true);
                    // SKU rows are keyed by the SKU, Mfg and Model triple, so one SKU may appear
                    // with different makers or models before the cleanup below.
                    DataColumn[] cols = new DataColumn[3];
                    cols[0] = ComboDataDT.Columns["SKU"];
                    cols[1] = ComboDataDT.Columns["Mfg"];
                    cols[2] = ComboDataDT.Columns["Model"];
                    ComboDataDT.PrimaryKey = cols;
                    break;
                case ComboTypeFirearmsEnum.Manufacturer:
                    selectSql = "[usp_FirearmsSelectMfg]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Mfg"] };
                    break;
                case ComboTypeFirearmsEnum.Model:
                    selectSql = "[usp_FirearmsSelectModel]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0,"", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Model"] };
                    break;
                case ComboTypeFirearmsEnum.Description:
                    selectSql = "[usp_FirearmsSelectDescription]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Description"] };
                    break;
                case ComboTypeFirearmsEnum.Customer:
                    selectSql = "[usp_CustomerSelect]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Name"] };
                    break;
                case ComboTypeFirearmsEnum.Vendor:
                    selectSql = "[usp_VendorSelect]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Name"] };
                    break;
                case ComboTypeFirearmsEnum.COO:
                    selectSql = "[usp_GetCountryOfOrigin]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    // The country-of-origin table gets no primary key.
                    break;
                case ComboTypeFirearmsEnum.Importer:
                    selectSql = "[usp_ImporterSelectMfg]";
                    ComboDataDT = _gateway.FillPagedTable(selectSql, 0, 0, "", "", true);
                    ComboDataDT.PrimaryKey = new DataColumn[1] { ComboDataDT.Columns["Mfg"] };
                    break;
                case ComboTypeFirearmsEnum.Blank:
                    // Returns before the cleanup below, which needs the column named by
                    // Language.Strings.Index.
                    return;
            }

            // Every table the procedures return must contain the column named by
            // Language.Strings.Index. Rows that repeat a value there are dropped, and the first of
            // each value is kept.
            ComboDataDT = RemoveDuplicateRows(ComboDataDT, Language.Strings.Index);
            //drop the rows that have no value
            for (int i = 0; i < ComboDataDT.Rows.Count; i++)
            {
                // DBNull converts to an empty string, so rows with null values are dropped along
                // with rows holding empty text.
                if (ComboDataDT.Rows[i][Language.Strings.Index].ToString() == string.Empty)
                {
                    ComboDataDT.Rows[i].Delete();
                }
            }
            // Commits the deletions, so rows still marked Deleted leave the collection.
            ComboDataDT.AcceptChanges();
            ComboDataDT.DefaultView.Sort = "";
            // ToTable copies the view's rows into a new table, so ComboDataDT ends up as a
            // different instance from the one filled above.
            ComboDataDT = ComboDataDT.DefaultView.ToTable();
        }

        /// <summary>
        /// Sets the ComboBoxFirearms properties
        /// </summary>
        public void SetComboParameters()
        {
            // Blank, and any type without a branch here, leave the data source unchanged; only the
            // auto-complete settings below apply to them.
            switch (ComboType)
            {
                case ComboTypeFirearmsEnum.Sku:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.SKU;
                    ValueMember = Language.Strings.SKU;
                    WatermarkText = Language.Strings.SKU;
                    break;
                case ComboTypeFirearmsEnum.Manufacturer:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.MFG;
                    ValueMember = Language.Strings.MFG;
                    WatermarkText = Language.Strings.Manufacturer;
                    break;
                case ComboTypeFirearmsEnum.Importer:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.MFG;
                    ValueMember = Language.Strings.MFG;
                    WatermarkText = Language.Strings.Importer;
                    break;
                case ComboTypeFirearmsEnum.Model:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.Model;
                    ValueMember = Language.Strings.Model;
                    WatermarkText = Language.Strings.Model;
                    break;
                case ComboTypeFirearmsEnum.FirearmType:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.TYPE;
                    ValueMember = Language.Strings.TYPE;
                    WatermarkText = Language.Strings.TYPE;
                    break;
                case ComboTypeFirearmsEnum.CaliberGauge:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.CALIBER;
                    ValueMember = Language.Strings.CALIBER;
                    WatermarkText = Language.Strings.Caliber;
                    break;
                case ComboTypeFirearmsEnum.Description:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.Description;
                    ValueMember = Language.Strings.Description;
                    WatermarkText = Language.Strings.Description;
                    break;
                case ComboTypeFirearmsEnum.Vendor:
                    // The Vendor and Customer cases also show drop-down columns.
                    this.DataSource = ComboDataDT;
                    // Vendor and Customer set no watermark text, unlike the other bound types.
                    DisplayMember = Language.Strings.Name;
                    ValueMember = Language.Strings.Name;
                    DropDownColumns = Language.Strings.Vendor;
                    DropDownColumnsHeaders = Language.Strings.VendorName;
                    break;
                case ComboTypeFirearmsEnum.Customer:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.Name;
                    ValueMember = Language.Strings.Name;
                    DropDownColumns = Language.Strings.Customer;
                    DropDownColumnsHeaders = Language.Strings.CustomerName;
                    break;
                case ComboTypeFirearmsEnum.COO:
                    this.DataSource = ComboDataDT;
                    DisplayMember = Language.Strings.Name;
                    ValueMember = Language.Strings.Name;
                    WatermarkText = Language.Strings.COOName;
                    // Clears the selection, so no country is preselected once the list is bound.
                    this.SelectedIndex = -1;
                    break;
            }
            // Suggestions come from the AutoCompleteCustomSource collection, not from the bound
            // rows.
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_capsOnly)
            {
                // Codes 97 to 122 are ASCII 'a' to 'z', so only those letters are raised: 'q'
                // becomes 'Q', while digits or accented letters such as 'é' pass through
                // unchanged.
                if (e.KeyChar >= (char)97)
                {
                    if (e.KeyChar <= (char)122)
                    {
                        e.KeyChar = char.ToUpper(e.KeyChar);
                    }
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Sets the read-only state of the sibling firearms text boxes, then raises the selection event
        /// unless HaltSelection is set
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // If any sibling Manufacturer, Importer, Model or SKU combo holds text, the sibling
            // text boxes become editable. They are locked only when all four are empty or missing.
            if (!string.IsNullOrEmpty(GetComboText(ComboTypeFirearmsEnum.Manufacturer)) ||
                !string.IsNullOrEmpty(GetComboText(ComboTypeFirearmsEnum.Importer)) ||
                !string.IsNullOrEmpty(GetComboText(ComboTypeFirearmsEnum.Model)) ||
                !string.IsNullOrEmpty(GetComboText(ComboTypeFirearmsEnum.Sku)))
            {
                ReadOnlyTextBoxFirearms(false);
            }
            else
            {
                ReadOnlyTextBoxFirearms(true);
            }

            // Renames the control after every change; a null SelectedValue concatenates as empty,
            // which leaves only the localized suffix as the name.
            this.Name = this.SelectedValue + Language.Strings.CBO;

            if (!_haltSelection)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Helper, used in OnSelectedIndexChanged event handler
        /// </summary>
        /// <param name="readOnly"></param>
        private void ReadOnlyTextBoxFirearms(bool readOnly)
        {
            // Only controls whose type is exactly TextBoxFirearms and that share this parent are
            // changed; any exception, such as a null Parent, is swallowed.
            try
            {
                foreach (Control c in this.Parent.Controls)
                {
                    if (c.GetType() == typeof(TextBoxFirearms))
                    {
                        ((TextBoxFirearms)c).ReadOnly = readOnly;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates the container that Dispose releases when it is not null.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
