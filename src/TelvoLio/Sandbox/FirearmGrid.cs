/*
 * Shows one company's firearm records in a DotNetBar SuperGrid with a fixed set of columns. At
 * construction, InitializeComponent2 loads the records into FirearmsDT and then builds the
 * columns. The caller then runs PopulateGrid, which copies each table row into a grid row by
 * matching column DataPropertyName to table field names. The later helpers work on that primary
 * panel: they filter, clear filters, count rows and list column names. Columns are found by Name,
 * which is the same as the field name.
 */
using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
namespace TelvoLio.Sandbox
{
    public class FirearmGrid : IDisposable
    {
        #region Member variables

        private bool _disposed;
        /// <summary>
        /// Opened on the "FFLBase" connection when the object is built, and used only by
        /// InitializeComponent2 to load the firearm table.
        /// </summary>
        DBConnect DbConnect = new DBConnect("FFLBase");
        /// <summary>
        /// Starts empty but is replaced by the table loaded in the constructor, so code reading
        /// FirearmsDT after construction sees the loaded data.
        /// </summary>
        DataTable firearmsDT = new DataTable();
        /// <summary>
        /// The column objects are created by field initializers, which run before the constructor
        /// body, so SetupGridControl can configure them and add them to the grid.
        /// </summary>
        DevComponents.DotNetBar.SuperGrid.GridColumn _ManufacturerCol = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _OtherManufacturer = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _ModelCol = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SerialNumberCol = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DateCol = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SourceCompanyName = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SourceLicenseNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SourceLicenseExpire = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _StrawFFL = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _StrawOwnerName = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _StrawPhoneNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _FFLExpireDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _FFLLicenseNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _OtherDealerFET = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _StrawListedAsPartOfTransferForm = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _ACP = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _AmericanMilitiaAssociation = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DRAPermitIssuedDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DRALEOBadgeExpirationDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DRAPermitNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DRAStateCounty = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SF7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SF7StartDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SF7EndDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _SF7ExtensionDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _AT = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _ATDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _OnLetterheadNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _DownloadFFLName = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _FirearmCaliberGauge = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        private DevComponents.DotNetBar.SuperGrid.GridColumn _Notes = new DevComponents.DotNetBar.SuperGrid.GridColumn();
        /// <summary>
        /// Also created by a field initializer, so it exists before InitializeComponent2 adds
        /// columns to it.
        /// </summary>
        private SuperGridControl _superGridControl1 = new SuperGridControl();
        #endregion

        #region Constructor
        public FirearmGrid()
        {
            // The whole setup runs here: the database load and then the column layout. Rows are
            // not filled until PopulateGrid is called.
            InitializeComponent2();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Columns are added to the control held at construction time. A control assigned later has
        /// none of them, so PopulateGrid would find no columns on it and add rows with all cells
        /// null.
        /// </summary>
        public SuperGridControl SuperGridControl1
        {
            get { return _superGridControl1; }
            set { _superGridControl1 = value; }
        }

        /// <summary>
        /// Assigning a new table does not refresh the grid. Call PopulateGrid afterwards so the
        /// rows reflect it.
        /// </summary>
        public DataTable FirearmsDT
        {
            get { return firearmsDT; }
            set { firearmsDT = value; }
        }
        #endregion
        #region Private Methods
        private void InitializeComponent2()
        {
            // Loads the records for ClientSession.CompanyId through the shared connection, so
            // building a FirearmGrid always queries the database once.
            firearmsDT = Utilities.GetFirearmTableInfo(DbConnect, ClientSession.CompanyId, 0, 0, "", "", "", false);
            // A Notes field is requested on the loaded table so that the Notes grid column has a
            // matching field when PopulateGrid checks Columns.Contains.
            Utilities.AddColumn(firearmsDT, "Notes");
            //
            // _superGridControl1
            // 

            SetupGridControl(_superGridControl1);            
        }

        #endregion
        /// <summary>
        /// Populate the rows using the FirearmTableInfo.
        /// Make sure FirearmsDT has data or this method will return an empty grid
        /// </summary>
        public void PopulateGrid()
        {
            // Works on the primary panel only. Existing rows are cleared first, so calling this
            // again rebuilds the grid and does not add duplicates.
            GridPanel mPanel = _superGridControl1.PrimaryGrid;
            mPanel.Rows.Clear();
            for (int i = 0; i < firearmsDT.Rows.Count; i += 1)
            {
                GridItemsCollection gr = mPanel.Rows;
                // Each row array has 33 slots. With the 31 columns set up in SetupGridControl,
                // slots 31 and 32 stay null.
                object[] rowInfo = new object[33];
                // Stops at the smaller of the column count and the array length, so slot j always
                // belongs to grid column j.
                for (int j = 0; j < mPanel.Columns.Count && j < rowInfo.Length; j += 1)
                {
                    // Matches by DataPropertyName, not by position in the table. For example,
                    // column 3 has field SerialNumber, so rowInfo[3] gets the row's SerialNumber
                    // value wherever that field sits in the DataTable. A field the table lacks
                    // leaves that cell null.
                    string field = mPanel.Columns[j].DataPropertyName;
                    if (firearmsDT.Columns.Contains(field))
                        rowInfo[j] = firearmsDT.Rows[i][field];
                }
                // GridRow takes its values in column order, which is why the array is filled by
                // column index.
                gr.Add(new GridRow(rowInfo));
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Sets only the _disposed flag. The disposing argument is not checked, so calls from
        /// Dispose() and from a finalizer path act the same.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Note disposing has been done.
            _disposed = true;
        }
        /// <summary>
        /// Runs Dispose(true) and then tells the garbage collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #region Private Methods
        private void SetupGridControl(SuperGridControl sGridControl)
        {
            // Automatic column generation is turned off, so only the columns added below appear,
            // in the order they are added.
            sGridControl.PrimaryGrid.AutoGenerateColumns = false;
            sGridControl.PrimaryGrid.ColumnHeader.RowHeight = 30;
            // Turns on filtering for the primary panel, which SetColumnFilter and
            // ResetColumnFilters act on through FilterExpr.
            sGridControl.PrimaryGrid.EnableFiltering = true;
            sGridControl.PrimaryGrid.ShowInvalidRowMarker = true;
            sGridControl.PrimaryGrid.ShowRowErrors = true;
            //
            // _ManufacturerCol
            // 
            ConfigureGridColumn(_ManufacturerCol, "Manufacturer", "ManufacturerName", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _OtherManufacturer
            // 
            ConfigureGridColumn(_OtherManufacturer, "Other Manufacturer", "OtherManufacturer", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _ModelCol
            // 
            ConfigureGridColumn(_ModelCol, "Model", "Model", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SerialNumberCol
            // 
            ConfigureGridColumn(_SerialNumberCol, "Serial #", "SerialNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _DateCol
            // 
            ConfigureGridColumn(_DateCol, "Date", "Date", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SourceCompanyName
            // 
            ConfigureGridColumn(_SourceCompanyName, "Source Company Name", "SourceCompanyName", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SourceLicenseNumber
            // 
            ConfigureGridColumn(_SourceLicenseNumber, "Source License Number", "SourceLicenseNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SourceLicenseExpire
            // 
            ConfigureGridColumn(_SourceLicenseExpire, "Source License Expire", "SourceLicenseExpire", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _StrawFFL
            // 
            ConfigureGridColumn(_StrawFFL, "StrawFFL", "StrawFFL", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _StrawOwnerName
            // 
            ConfigureGridColumn(_StrawOwnerName, "Straw Owner Name", "StrawOwnerName", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _StrawPhoneNumber
            // 
            ConfigureGridColumn(_StrawPhoneNumber, "Straw Phone Number", "StrawPhoneNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _FFLExpireDate
            // 
            ConfigureGridColumn(_FFLExpireDate, "FFL Expire Date", "FFLExpireDate", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _FFLLicenseNumber
            // 
            ConfigureGridColumn(_FFLLicenseNumber, "FFL License Number", "FFLLicenseNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _OtherDealerFET
            // 
            ConfigureGridColumn(_OtherDealerFET, "OtherDealerFET", "OtherDealerFET", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _StrawListedAsPartOfTransferForm
            // 
            ConfigureGridColumn(_StrawListedAsPartOfTransferForm, "StrawListedAsPartOfTransferForm", "StrawListedAsPartOfTransferForm", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _ACP
            // 
            ConfigureGridColumn(_ACP, "ACP", "ACP", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _AmericanMilitiaAssociation
            // 
            ConfigureGridColumn(_AmericanMilitiaAssociation, "AMA", "AmericanMilitiaAssociation", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _DRAPermitIssuedDate
            // 
            ConfigureGridColumn(_DRAPermitIssuedDate, "DRA Permit Issued Date", "DRAPermitIssuedDate", true, typeof(string), typeof(GridDateTimeInputEditControl));

            //
            // _DRALEOBadgeExpirationDate
            // 
            ConfigureGridColumn(_DRALEOBadgeExpirationDate, "DRA LEO Badge Expiration Date", "DRALEOBadgeExpirationDate", true, typeof(string), typeof(GridDateTimeInputEditControl));

            //
            // _DRAPermitNumber
            // 
            ConfigureGridColumn(_DRAPermitNumber, "DRA Permit#", "DRAPermitNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _DRAStateCounty
            // 
            ConfigureGridColumn(_DRAStateCounty, "DRA State/County", "DRAStateCounty", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SF7
            // 
            ConfigureGridColumn(_SF7, "SF-7", "SF7", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _SF7StartDate
            // 
            ConfigureGridColumn(_SF7StartDate, "SF7 Start Date", "SF7StartDate", true, typeof(string), typeof(GridIntegerInputEditControl));

            //
            // _SF7EndDate
            // 
            ConfigureGridColumn(_SF7EndDate, "SF7 End Date", "SF7EndDate", true, typeof(string), typeof(GridIntegerInputEditControl));

            //
            // _SF7ExtensionDate
            // 
            ConfigureGridColumn(_SF7ExtensionDate, "SF-7 Extension Date", "SF7ExtensionDate", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _AT
            // 
            ConfigureGridColumn(_AT, "ATF", "AT", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _ATDate
            // 
            ConfigureGridColumn(_ATDate, "ATF Date", "ATDate", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _OnLetterheadNumber
            // 
            ConfigureGridColumn(_OnLetterheadNumber, "On Letterhead Approval Number", "OnLetterheadNumber", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _DownloadFFLName
            // 
            ConfigureGridColumn(_DownloadFFLName, "Download FFL Name", "DownloadFFLName", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _FirearmCaliberGauge
            // 
            ConfigureGridColumn(_FirearmCaliberGauge, "Caliber or Gauge", "FirearmCaliberGauge", true, typeof(string), typeof(GridTextBoxXEditControl));

            //
            // _Notes
            // 
            ConfigureGridColumn(_Notes, "Notes", "Notes", true, typeof(string), typeof(GridTextBoxXEditControl));
        }
        /// <summary>
        /// Each call appends one column to the primary panel. The call order in SetupGridControl
        /// therefore sets the column indexes that PopulateGrid and PrintColumnNames rely on. Name
        /// and DataPropertyName both get fieldName, so later lookups by name use the field name,
        /// not the header text. All current calls pass visible as true.
        /// </summary>
        private void ConfigureGridColumn(GridColumn gridColumn, string headerText, string fieldName,
    bool visible, Type dataType, Type editorType)
        {
            gridColumn.DataPropertyName = fieldName;
            gridColumn.EditorType = editorType;
            gridColumn.HeaderText = headerText;
            // Giving Name the field name lets SetColumnFilter find a column with Columns["Model"]
            // instead of its header label.
            gridColumn.Name = fieldName;
            gridColumn.Visible = visible;
            _superGridControl1.PrimaryGrid.Columns.Add(gridColumn);
        }
        /// <summary>
        /// Sets a column filter by column name.
        /// </summary>
        /// <param name="name">Column name.</param>
        /// <param name="filter">Filter value.</param>
        public void SetColumnFilter(string name,string filter)
        {
            // The name must match a column Name, meaning the field name. The filter text is put in
            // unchanged with no quoting or wildcards added, so the caller supplies both. For
            // example, name "Model" with filter "'%AR%'" gives the expression [Model] LIKE '%AR%'.
            _superGridControl1.PrimaryGrid.Columns[name].FilterExpr = "[" + name + "] LIKE " + filter;

        }
        /// <summary>
        /// Clears all user applied filters.
        /// </summary>
        public void ResetColumnFilters()
        {
            // Goes through every column, not just those set by SetColumnFilter, so any filter
            // expression on the panel is removed.
            foreach (GridColumn col in _superGridControl1.PrimaryGrid.Columns)
            {
                // Setting FilterExpr to null removes that column's filter.
                col.FilterExpr = null;
            }
        }
        /// <summary>
        /// Attempts to get row count using non-group rows.
        /// </summary>
        public int GetRowCount()
        {
            // Any exception during the loop is swallowed. The method then returns the count
            // reached so far, which is 0 if the failure comes on the first element.
            int rowCount = 0;
            try
            {
                // Only the top-level Rows collection of the primary panel is counted.
                foreach (GridElement element in _superGridControl1.PrimaryGrid.Rows)
                {
                    // Any element that is not a GridRow, such as a group header, is skipped, so
                    // only real data rows add to the count.
                    if (!(element is GridRow)) continue; //skip grouping rows
                    rowCount++;
                }
            }
            catch
            {
            }
            return rowCount;
        }
        /// <summary>
        /// Fairly simple method to help debug.
        /// </summary>
        public void PrintColumnNames()
        {
            // The counter named rowCount is really a column index. With the layout above, the
            // first line printed is "Column: 0 = ManufacturerName", because Name holds the field
            // name, not the header "Manufacturer".
            GridPanel mPanel = _superGridControl1.PrimaryGrid;
            int rowCount = 0;
            GridColumnCollection gridCollection = mPanel.Columns;
            foreach (GridColumn col in gridCollection)
            {
                Console.WriteLine("Column: {0} = {1}", rowCount, col.Name);
                rowCount += 1;
            }
        }
        /// <summary>
        /// Returns grid data table.
        /// </summary>
        public DataTable GetGridDataTable()
        {
            // This is a direct cast of the panel's DataSource. It gives null when no data source
            // has been set and throws InvalidCastException when the source is something other than
            // a DataTable.
            return (DataTable)_superGridControl1.PrimaryGrid.DataSource;
        }
        #endregion
    }
}
