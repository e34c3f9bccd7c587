/*
 * Serves as a combo box for firearm acquisition forms. It keeps per-instance settings: required,
 * caps-only, halted selection, catalog and combo type. InitLayout and OnCreateControl both pass
 * the shared DataAccess instance and the catalog-chosen SQL string from cs() to
 * DefaultAcquisitionSettings, then hand the control to DefaultSettings.ComboBoxFirearmsSelected
 * outside designer preview. SetComboParameters maps ComboType to display and value column names
 * and to a placeholder text built from TabIndex. When the selection changes, the control scans its
 * own child ComboBoxFirearms controls to enable or disable any child named labelLink, and
 * HaltSelection decides whether the base event is raised. Helper methods build, deduplicate,
 * prefix and sort the table held in the public ComboDataDT field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using TelvoLio.Acquire;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class ComboBoxFirearms : DevComponents.DotNetBar.Controls.ComboBoxEx
    {
        /// <summary>
        /// One DataAccess per control, created in the constructor; it is handed to
        /// DefaultAcquisitionSettings and used by LoadCustomerComboData to run its queries.
        /// </summary>
        private DataAccess da;
        /// <summary>
        /// Public table that the loading and row-insertion helpers read and replace; InsertBlankRow
        /// and InsertSelectRow dereference it directly, so it must already be assigned before they
        /// run.
        /// </summary>
        public DataTable ComboDataDT;
        private bool _required;
        private bool _capsOnly;
        /// <summary>
        /// Read only in OnSelectedIndexChanged, after the labelLink toggling and caret placement
        /// have already happened, so setting it suppresses the base event but not those side
        /// effects.
        /// </summary>
        private bool _haltSelection;//used to prevent the combobox from firing selected index changed
        private string _modString;
        private string _manString;
        private string _skuString;
        private string _selectString; //allows user to pass in a custom select statement
        /// <summary>
        /// Drives cs(): Customer selects the customer records string, and every other value selects
        /// the SKU records string.
        /// </summary>
        private DBCatalogEnum _catalog;
        /// <summary>
        /// Selects the branch taken in SetComboParameters and is the key SelectStatement matches
        /// when looking for a child combo of a given kind.
        /// </summary>
        private ComboTypeFirearmsEnum _comboType;
        private IContainer components;

        public ComboBoxFirearms()
            : base()
        {
            da = new DataAccess();
            // Required becomes true only when the BlankValuesAllowed setting for the default
            // company is exactly the string "0"; any other returned value leaves blanks allowed.
            _required = AppDefaults.GetSetting(SettingsEnum.BlankValuesAllowed, Defaults.Company) == "0"; //setting is true if set to 0
            // The lookup strings and the select string start as empty strings rather than null.
            _modString = string.Empty;
            _manString = string.Empty;
            _skuString = string.Empty;
            _selectString = string.Empty;
        }

        /// <summary>
        /// The DefaultValue attribute only guides designer serialization; the value a new instance
        /// actually starts with comes from the setting lookup in the constructor.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("If true comboBox cannot be left blank")]
        [Category("TelvoLio")]
        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("If true only allows CAPS in ComboBoxFirearms")]
        [Category("TelvoLio")]
        public bool CapsOnly
        {
            get { return _capsOnly; }
            set { _capsOnly = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Set this to true to keep the selected index from firing")]
        [Category("TelvoLio")]
        public bool HaltSelection
        {
            get { return _haltSelection; }
            set { _haltSelection = value; }
        }

        [Browsable(false)]
        [Category("TelvoLio")]
        [Description("Specify the Model value to populate the ComboBoxFirearms")]
        public string ModString
        {
            get { return _modString; }
            set { _modString = value; }
        }

        [Browsable(false)]
        [Category("TelvoLio")]
        [Description("Specify the Manufacturer value to populate the ComboBoxFirearms")]
        public string ManString
        {
            get { return _manString; }
            set { _manString = value; }
        }

        [Browsable(false)]
        [Category("TelvoLio")]
        [Description("Specify the SKU value to populate the ComboBoxFirearms")]
        public string SkuString
        {
            get { return _skuString; }
            set { _skuString = value; }
        }

        [Browsable(false)]
        [Description("Specify the SQL Select statement to populate the ComboBoxFirearms")]
        [Category("TelvoLio")]
        public string SelectString
        {
            get { return _selectString; }
            set { _selectString = value; }
        }

        /// <summary>
        /// Read each time cs() runs, so a change affects the SQL string passed on the next
        /// InitLayout, OnCreateControl or Vendor setup.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(DBCatalogEnum.TelvoLio)]
        [Description("DB Catalog to use")]
        [Category("TelvoLio")]
        public DBCatalogEnum Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

        /// <summary>
        /// Not assigned in the constructor, so it holds the enum's zero value until the designer or
        /// a caller sets it.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(ComboTypeFirearmsEnum.Sku)]
        [Description("Specify what data is displayed in the combobox")]
        [Category("TelvoLio")]
        public ComboTypeFirearmsEnum ComboType
        {
            get { return _comboType; }
            set { _comboType = value; }
        }

        /// <summary>
        /// Runs when the control is sited in a container; it sizes the control through
        /// StaticMethods.ResizeResult and applies the selected defaults only outside designer
        /// preview, so design surfaces do not receive runtime defaults.
        /// </summary>
        protected override void InitLayout()
        {
            DefaultAcquisitionSettings.SetComboAcquire(da, cs());
            StaticMethods.ResizeResult(this);
            if (!StaticMethods.DesignerPreview(this))
            {
                DefaultSettings.ComboBoxFirearmsSelected(this);
            }
        }

        /// <summary>
        /// Repeats the acquire-settings and default-selection steps of InitLayout once the handle
        /// is created, but calls TextForDesigner in place of ResizeResult.
        /// </summary>
        protected override void OnCreateControl()
        {
            DefaultAcquisitionSettings.SetComboAcquire(da, cs());
            StaticMethods.TextForDesigner(this);
            if (!StaticMethods.DesignerPreview(this))
            {
                DefaultSettings.ComboBoxFirearmsSelected(this);
            }
        }

        /// <summary>
        /// Reports true only when a child with text longer than 30 characters is reached before any
        /// child with empty text, because the first empty child ends the scan with the value
        /// gathered so far. Example: children holding "ABC", "" and a 40-character string give
        /// false, since the scan stops at the empty one. An exception also returns the value
        /// gathered so far.
        /// </summary>
        private bool doInvalidationCheck()
        {
            var hasErrors = false;
            try
            {
                // this.Controls holds controls hosted inside the combo itself, not its siblings on
                // the form, and the type test admits only exactly ComboBoxFirearms, not
                // subclasses.
                foreach (var ctrl in this.Controls.Cast<Control>()
                    .Where(z => z.GetType() == typeof(ComboBoxFirearms)))
                {
                    ComboBoxFirearms input = ctrl as ComboBoxFirearms;
                    if (input == null)
                        continue;

                    if (string.IsNullOrEmpty(input.Text))
                    {
                        return hasErrors;
                    }
                    else
                    {
                        if (input.Text.Length > 30)
                        {
                            hasErrors = true;
                            break;
                        }
                    }
                }
            }
            catch { }
            return hasErrors;
        }

        //returns false if none of the textboxes are greater than zero in length.
        private bool doHalfCheck()
        {
            // Becomes true as soon as one child ComboBoxFirearms has any text; with no such
            // children, or all of them empty, it stays false. A child whose Text is null throws,
            // and the catch then returns false, since the flag is only ever set right before the
            // loop breaks.
            var hasErrors = false;
            try
            {
                foreach (var ctrl in this.Controls.Cast<Control>()
                    .Where(z => z.GetType() == typeof(ComboBoxFirearms)))
                {
                    ComboBoxFirearms input = ctrl as ComboBoxFirearms;
                    if (input == null)
                        continue;

                    if (input.Text.Length > 0)
                    {
                        hasErrors = true;
                        break;
                    }
                }
            }
            catch { }
            return hasErrors;
        }

        /// <summary>
        /// Removes duplicates and returns a datatable with only unique rows of specified column.
        /// http://www.devasp.net/net/articles/display/673.html
        /// https://msdn.microsoft.com/en-us/library/bb675315.aspx
        /// </summary>
        /// <param name="dTable">The DataTable to remove duplicates from</param>
        /// <param name="colName">Name of the column to make decisions from</param>
        /// <returns>Unique DataTable</returns>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // Keys are the column values seen so far, stored with an empty-string value; only
            // Contains matters. The first row for each value is kept and later rows with that
            // value are queued. Example: values A, B, A, C, B keep rows 1, 2 and 4.
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // DBNull.Value is a single shared instance, so all null cells count as one key and
                // only the first null row survives.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            // Rows are removed after the scan because removing them while enumerating dTable.Rows
            // would break the enumerator; the table passed in is itself modified and returned.
            return dTable;
        }

        /// <summary>
        /// Makes every column writable and puts an empty row at the top of the combo data
        /// </summary>
        private void InsertBlankRow()
        {
            // Columns filled from a query can be read-only; making them writable first allows
            // values to be set on the inserted row and on existing rows afterwards.
            foreach (DataColumn col in ComboDataDT.Columns)
            {
                col.ReadOnly = false;
            }

            var row = ComboDataDT.NewRow();

            // Index 0 places the new, empty row first, so the blank entry heads the list.
            ComboDataDT.Rows.InsertAt(row, 0);

            // Marks the inserted row as unchanged, so it is no longer counted as a pending
            // addition in the table's change tracking.
            ComboDataDT.AcceptChanges();
        }

        /// <summary>
        /// Puts a select prompt row at the top of the combo data
        /// </summary>
        private void InsertSelectRow(bool fillSecondColumn = false)
        {
            var row = ComboDataDT.NewRow();

            // Column 0 receives the prompt text, so it must accept a string. The second column is
            // filled only on request, and that call throws if the table has fewer than two
            // columns.
            row.SetField(0, "- Select -");

            if (fillSecondColumn)
            {
                row.SetField(1, "- Select -");
            }

            ComboDataDT.Rows.InsertAt(row, 0);

            ComboDataDT.AcceptChanges();
        }

        /// <summary>
        /// Sets the default database based on users acquire setting overriding default
        /// which is TelvoLio
        /// </summary>
        /// <returns></returns>
        private string cs()
        {
            // Any catalog other than Customer, including TelvoLio, gets the SKU records string.
            switch (Catalog)
            {
                case DBCatalogEnum.Customer:
                    return SQLStrings.ReturnCustomerRecords();
                case DBCatalogEnum.TelvoLio:
                    return SQLStrings.ReturnSKURecords();
            }
            return SQLStrings.ReturnSKURecords();
        }

        /// <summary>
        /// Returns the text of the first combobox of the given type
        /// </summary>
        /// <returns></returns>
        private string SelectStatement(ComboTypeFirearmsEnum comboType)
        {
            // Starts empty, so the result stays empty when no child matches or the scan throws.
            var selectStatement = string.Empty;

            //check specified column names
            try
            {
                // Compares against this instance's runtime type, so only children of exactly the
                // host's class qualify; the Text of the first child whose ComboType matches is
                // returned.
                foreach (var ctrl in this.Controls.Cast<Control>()
                    .Where(z => z.GetType() == GetType()))
                {
                    ComboBoxFirearms input = ctrl as ComboBoxFirearms;
                    if (input == null)
                        continue;
                    if (input.ComboType == comboType)
                    {
                        selectStatement = input.Text;
                        break;
                    }
                }
            }
            catch { }

            return selectStatement;
        }

        /// <summary>
        /// Loads the combo data, drops duplicate and blank names and sorts it
        /// </summary>
        private void LoadCustomerComboData()
        {
            var selectStatement = "select distinct Customer_Name from bcustomer_new where Customer_Name <> ''";
            ComboDataDT = da.Select(selectStatement);

            selectStatement = "select distinct Customer_Name from bcustomer_new";
            ComboDataDT = da.Select(selectStatement);

            // Seller names are aliased to Customer_Name, so Merge places them in the existing
            // customer column instead of adding a new one.
            selectStatement = "select distinct SellerSellerName as Customer_Name from bexportsellers";
            ComboDataDT.Merge(da.Select(selectStatement));

            // A name present both as a customer and as a seller appears twice after the merge, and
            // only its first row is kept.
            ComboDataDT = RemoveDuplicateRows(ComboDataDT, "Customer_Name");

            // Rows whose name converts to an empty string are deleted, and DBNull cells convert
            // that way too; AcceptChanges below then commits the deletions.
            for (int i = 0; i < ComboDataDT.Rows.Count; i++)
            {
                if (ComboDataDT.Rows[i]["Customer_Name"].ToString() == string.Empty)
                {
                    ComboDataDT.Rows[i].Delete();
                }
            }

            ComboDataDT.AcceptChanges();

            ComboDataDT.DefaultView.Sort = "Customer_Name ASC";
            // ToTable copies the sorted view into a new table, so ComboDataDT ends up with its
            // rows in ascending name order.
            ComboDataDT = ComboDataDT.DefaultView.ToTable();
        }

        /// <summary>
        /// Example: TabIndex 3 with Sku gives the placeholder "3 - comboboxFirearmSKU". Every
        /// listed type uses a typed drop-down with suggest-append completion, and a ComboType not
        /// listed leaves all properties untouched.
        /// </summary>
        public void SetComboParameters()
        {
            switch (ComboType)
            {
                case ComboTypeFirearmsEnum.Sku:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Sku";
                    ValueMember = "SKU";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmSKU");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Manufacturer:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Manufacturer";
                    ValueMember = "Manufacturer";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmManufacturer");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Importer:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    // Importer reads the same Manufacturer column as the Manufacturer type and
                    // differs only in its placeholder text.
                    DisplayMember = "Manufacturer";
                    ValueMember = "Manufacturer";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmImporter");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Model:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Model";
                    ValueMember = "Model";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmModel");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.FirearmType:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Firearm_Type";
                    ValueMember = "Firearm_Type";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmType");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.CaliberGauge:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Caliber_Gauge";
                    ValueMember = "Caliber_Gauge";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmCaliberGauge");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Description:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Description";
                    ValueMember = "Description";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmDescription");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Vendor:
                    // The NFA check receives the catalog SQL string, the acquire header
                    // information, two prompt texts and whether the current document is not a
                    // receipt. A true result switches the combo to the Source_Name column with the
                    // NFA manufacturer placeholder.
                    if (StaticMethods.NFAFlagStatus(
                        cs(),
                        StaticMethods.AcquireHeaderInformation(),
                        "Is that a NFA item?",
                        "You said it was a NFA item!",
                        !StaticMethods.IsReceipt))
                    {
                        AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        DropDownStyle = ComboBoxStyle.DropDown;
                        DisplayMember = "Source_Name";
                        ValueMember = "Source_Name";
                        Text = string.Concat(TabIndex.ToString(), " - ", "comboboxNFAManufacturer");
                        AutoCompleteSource = AutoCompleteSource.ListItems;
                    }
                    else
                    {
                        AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        DropDownStyle = ComboBoxStyle.DropDown;
                        DisplayMember = "Caliber_Gauge";
                        ValueMember = "Caliber_Gauge";
                        Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmManufacturer");
                        AutoCompleteSource = AutoCompleteSource.ListItems;
                    }
                    break;
                case ComboTypeFirearmsEnum.Customer:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Customer_Name";
                    ValueMember = "Customer_Name";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxCustomer");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.ImportSeller:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Source_Name";
                    ValueMember = "Source_Name";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmImporterSource");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.Country:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Country";
                    ValueMember = "Country";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmCountryOfOrigin");
                    break;
                case ComboTypeFirearmsEnum.BarrelLength:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Barrel_Length";
                    ValueMember = "Barrel_Length";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmBarrelLength");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
                case ComboTypeFirearmsEnum.COO:
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    DisplayMember = "Country";
                    ValueMember = "Country";
                    Text = string.Concat(TabIndex.ToString(), " - ", "comboboxFirearmCountryOfOrigin");
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the linked controls hosted by this combobox
        /// </summary>
        private void SetLayoutAppearance(bool boolShowAppearance)
        {
            // Only direct children are examined, matched by exact Name, so every child named
            // labelLink is toggled together; an exception mid-scan is swallowed and leaves earlier
            // changes in place.
            try
            {
                foreach (var ctrl in this.Controls.Cast<Control>())
                {
                    if (ctrl.Name == "labelLink")
                    {
                        ctrl.Enabled = boolShowAppearance;
                    }
                }
            }
            catch { }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only ASCII a to z are converted, so accented or other-script lowercase letters pass
            // through unchanged. Rewriting KeyChar before the base handler runs makes the
            // uppercase character the one inserted.
            if (CapsOnly == true)
            {
                if ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))
                {
                    e.KeyChar = char.ToUpper(e.KeyChar);
                }
            }

            base.OnKeyPress(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Each lookup returns the text of the first direct child ComboBoxFirearms of that
            // type, and any non-empty one enables the labelLink children. With no such children
            // all four lookups are empty, so labelLink is disabled.
            var hasEntry = !string.IsNullOrEmpty(SelectStatement(ComboTypeFirearmsEnum.Sku))
                || !string.IsNullOrEmpty(SelectStatement(ComboTypeFirearmsEnum.Manufacturer))
                || !string.IsNullOrEmpty(SelectStatement(ComboTypeFirearmsEnum.Importer))
                || !string.IsNullOrEmpty(SelectStatement(ComboTypeFirearmsEnum.Model));

            SetLayoutAppearance(hasEntry);

            // Moves the caret past the last character of the current text.
            SelectionStart = Text.Length;

            // The base call is what raises SelectedIndexChanged to subscribers, so skipping it
            // while HaltSelection is set keeps their handlers from running.
            if (!HaltSelection)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit Dispose, not from a finalizer;
            // the base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
