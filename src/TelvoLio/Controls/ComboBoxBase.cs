/*
 * Wraps a data-bound combo box whose items, bound columns and keyboard handling are chosen by the
 * ComboType setting. InitLayout sets the value, display and accessible members for the chosen type
 * through SetComboParameters. OnCreateControl then loads rows through SetComboData when
 * LoadOnCreate is set. SetComboData fills the shared ComboDataDT table from a database query, from
 * in-memory rows or from a network scan, and may insert a new row and an empty row at the top. It
 * then binds the table and sets the member names again. Leave, key and selection overrides add
 * optional validation alerts, upper-casing, customer lookup and a way to stop SelectedIndexChanged
 * from firing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Controls
{
    public partial class ComboBoxBase : ComboBoxEx
    {
        /// <summary>
        /// Table currently bound as DataSource; SetComboData replaces it on each load, and
        /// AddNewRowIfNeeded and AddEmptyRowIfNeeded insert rows into it, so it must be non-null
        /// before they run.
        /// </summary>
        public DataTable ComboDataDT = null;

        /// <summary>
        /// Counter passed to each validation alert, incremented before every alert so consecutive
        /// alerts from this control carry distinct ids.
        /// </summary>
        private long _AlertID = 0L;

        /// <summary>
        /// Backing field for AddNewRow.
        /// </summary>
        private bool _Enabled2 = false;

        /// <summary>
        /// Backing field for AddEmptyRow.
        /// </summary>
        private bool _Enabled3 = false;

        /// <summary>
        /// Backing field for Validate.
        /// </summary>
        private bool _Enabled7 = false;

        /// <summary>
        /// Backing field for CapsOnly.
        /// </summary>
        private bool _Enabled8 = false;

        /// <summary>
        /// Backing field for HaltSelection.
        /// </summary>
        private bool _Enabled9 = false;

        /// <summary>
        /// Selects the branch taken in SetComboData, SetComboParameters and OnKeyPress.
        /// </summary>
        private ComboTypeEnum _ComboType = ComboTypeEnum.Normal;

        /// <summary>
        /// Read only by the Vendor branch of SetComboData, where true switches to the manufacturing
        /// vendor query.
        /// </summary>
        private bool _ManufacturingComboBox = false;

        private System.ComponentModel.IContainer _Container;

        /// <summary>
        /// Win32 network enumeration; on success it allocates an array of info structures in pBuf,
        /// which has to be released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern int NetServerEnum(string ServerNane, int dwLevel, ref IntPtr pBuf, int dwPrefMaxLen, out int dwEntriesRead, out int dwTotalEntries, int dwServerType, string domain, out int dwResumeHandle);

        /// <summary>
        /// Releases the buffer that NetServerEnum allocated; GetNetworkComputers calls it in a
        /// finally block.
        /// </summary>
        [DllImport("Netapi32", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern int NetApiBufferFree(IntPtr pBuf);

        /// <summary>
        /// Each control instance creates its own database helper from the "DBConnection" name, and
        /// every query in this class goes through it.
        /// </summary>
        private DBConnect db = new DBConnect("DBConnection");

        private AlertService alertService = new AlertService();

        /// <summary>
        /// Used only by the City, State, County and LEO loads; the first three paste it into the
        /// call text.
        /// </summary>
        private string _FilterString = string.Empty;

        /// <summary>
        /// Overwritten by most branches of SetComboData before each query, so a value set
        /// beforehand does not survive a load of those types.
        /// </summary>
        private string _SelectString = string.Empty;

        [Browsable(true), DefaultValue(false), Category("TelvoLio"), Description("If true adds the <New> row to ComboBoxBase")]
        public bool AddNewRow
        {
            // AddNewRowIfNeeded reads this when SetComboData runs, so a change takes effect on the
            // next load.
            get { return _Enabled2; }
            set { _Enabled2 = value; }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        [Description("If true adds empty row to ComboBoxBase")]
        [Category("TelvoLio")]
        public bool AddEmptyRow
        {
            // Read by AddEmptyRowIfNeeded, which is only called for the Vendor, ID and
            // SerialNumber types.
            get { return _Enabled3; }
            set { _Enabled3 = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("TelvoLio")]
        [Description("If true causes validation against contents On Leave")]
        public bool Validate
        {
            // Checked in ValidateOnLeave; when false, leaving the control does no item check.
            get { return _Enabled7; }
            set { _Enabled7 = value; }
        }

        [DefaultValue(false), Category("TelvoLio"), Description("If true only allows CAPS in ComboBoxBase"), Browsable(true)]
        public bool CapsOnly
        {
            // Affects only the SerialNumber type; City input is upper-cased whatever this holds.
            get { return _Enabled8; }
            set { _Enabled8 = value; }
        }

        [DefaultValue(false), Browsable(true), Category("TelvoLio"), Description("Set this to true to keep the selected index from firing")]
        public bool HaltSelection
        {
            // While true, OnSelectedIndexChanged does not pass the change to the base class, so
            // SelectedIndexChanged handlers do not run.
            get { return _Enabled9; }
            set { _Enabled9 = value; }
        }

        [Category("TelvoLio"), Description("Specify the Filter value to populate the ComboBoxBase"), Browsable(true)]
        public string FilterString
        {
            // Set before SetComboData runs, because the City, State, County and LEO branches read
            // it at load time.
            get { return _FilterString; }
            set { _FilterString = value; }
        }

        [Category("TelvoLio"), Browsable(true), Description("Specify the SQL Select statement to populate the ComboBoxBase")]
        public string SelectString
        {
            // Holds the last query name SetComboData used.
            get { return _SelectString; }
            set { _SelectString = value; }
        }

        [Browsable(true), Category("TelvoLio"), DefaultValue(ComboTypeEnum.Normal), Description("Specify what data is displayed in the combobox")]
        public ComboTypeEnum ComboType
        {
            // Set before the control is laid out, because InitLayout and OnCreateControl read it
            // to pick member names and data.
            get { return _ComboType; }
            set { _ComboType = value; }
        }

        [Browsable(true), Category("TelvoLio"), DefaultValue(ComboTypeEnum.Normal), Description("Specify is the ComboBox is used in the Manufacturing DLL")]
        public bool ManufacturingComboBox
        {
            // Set before SetComboData runs for the Vendor type, because it chooses between the
            // manufacturing query and the machine-setting path.
            get { return _ManufacturingComboBox; }
            set { _ManufacturingComboBox = value; }
        }

        protected override void InitLayout()
        {
            // Member names are set here, before any data is bound; SetComboData sets them again
            // after binding.
            base.InitLayout();
            if (!base.DesignMode)
            {
                // For the Vendor type this runs a machine-setting lookup on the database during
                // layout.
                SetComboParameters();
            }
        }

        protected override void OnCreateControl()
        {
            // Loading waits until the handle exists and only runs at run time, so the designer
            // never queries the database.
            base.OnCreateControl();
            if (!base.DesignMode && LoadOnCreate)
            {
                SetComboData();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // The base Leave handling runs inside ValidateOnLeave, before the check.
            ValidateOnLeave(e);
        }

        private void ValidateOnLeave(EventArgs e)
        {
            // Raises Leave first, so Leave handlers run before any alert is shown.
            base.OnLeave(e);
            if (Validate)
            {
                // FindStringExact returns -1 when no list item matches the typed text exactly, so
                // free text that is not in the list raises an alert.
                if (FindStringExact(Text) == -1)
                {
                    _AlertID += 1;
                    object selectedItem = SelectedItem;
                    // SelectedItem can be null when nothing is selected, so the null-conditional
                    // gives an empty tail in the message.
                    string selectedText = selectedItem?.ToString();
                    string message = "С FFL " + Text + " X REZ" + selectedText;
                    // The alert is shown but the text is kept; the user's entry is not reverted.
                    new Alert(message, _AlertID, 6196, 3000, eDesktopAlertColor.Orange, eAlertPosition.BottomRight).Show();
                }
                // Closes the list and drops any highlighted selection when validation is on,
                // whether or not an alert was shown.
                DroppedDown = false;
                SelectionLength = 0;
            }
        }

        private void AddNewRowIfNeeded()
        {
            if (AddNewRow)
            {
                // The row's fields stay at their defaults, so the top item has no value in any
                // column.
                DataRow dataRow = ComboDataDT.NewRow();
                // Position 0 puts it first; when AddEmptyRow is also set, AddEmptyRowIfNeeded runs
                // next and pushes it to index 1.
                ComboDataDT.Rows.InsertAt(dataRow, 0);
                // Commits the insert so the row counts as unchanged and does not look like a
                // pending edit.
                ComboDataDT.AcceptChanges();
            }
        }

        private void AddEmptyRowIfNeeded()
        {
            if (AddEmptyRow)
            {
                DataRow dataRow = ComboDataDT.NewRow();
                // Only the first column is filled, with an empty string, so the top item shows as
                // blank.
                dataRow[0] = string.Empty;
                ComboDataDT.Rows.InsertAt(dataRow, 0);
                ComboDataDT.AcceptChanges();
                // The blank row is selected and the text cleared, so the control starts with
                // nothing shown rather than the first data row. On a first load the list holds no
                // items yet; the binding that follows then starts on the blank row itself.
                if (Items.Count > 0)
                {
                    // Assumes bound items already exist; on a reload, index 0 is the old top item
                    // until DataSource is set again.
                    SelectedIndex = 0;
                }
                Text = string.Empty;
            }
        }

        private string GetDefaultSelectString()
        {
            // Gives a default query name per type; Normal, Cadence, SerialNumber, NICS and any
            // unlisted value all fall through to "SelectAll".
            switch (ComboType)
            {
                case ComboTypeEnum.Normal: return "SelectAll";
                case ComboTypeEnum.AcquireType: return "AcquireType.Select";
                case ComboTypeEnum.Cadence: return "SelectAll";
                case ComboTypeEnum.City: return "Location.ZipCodeCity.Select";
                case ComboTypeEnum.Customer: return "Customer.SelectAll";
                case ComboTypeEnum.State: return "Location.ZipCodeState.Select";
                case ComboTypeEnum.Vendor: return "Vendor.Get1";
                case ComboTypeEnum.FirearmType: return "FirearmType.Select";
                case ComboTypeEnum.County: return "Location.ZipCodeCounty.Filter";
                case ComboTypeEnum.ID: return "IDType.SelectValues";
                case ComboTypeEnum.Event: return "Event.SelectAll";
                case ComboTypeEnum.SerialNumber: return "SelectAll";
                case ComboTypeEnum.Computers: return "Manufacturing.Settings.Hardware.Get";
                case ComboTypeEnum.Users: return "User.SelectAll";
                case ComboTypeEnum.Country: return "Country.SelectAll";
                case ComboTypeEnum.LEO: return "User.LEO";
                case ComboTypeEnum.NICS: return "SelectAll";
                default: return "SelectAll";
            }
        }

        public void SetComboData()
        {
            // Each branch loads ComboDataDT, optionally prepends rows, sets DataSource and then
            // the member names; the members come after DataSource so they refer to columns of the
            // new table.
            switch (ComboType)
            {
                case ComboTypeEnum.AcquireType:
                    SelectString = "AcquireType.Parameter1";
                    // The trailing true and the empty arguments are passed the same way by most of
                    // the query calls here.
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    DataSource = ComboDataDT;
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    break;
                case ComboTypeEnum.Cadence:
                {
                    // Cadence is built in memory with a single "Id" column, and its first row is
                    // already empty text, so no query runs.
                    DataTable dataTable2 = new DataTable();
                    dataTable2.Columns.Add("Id", typeof(string));
                    dataTable2.Rows.Add(new object[] { "" });
                    dataTable2.Rows.Add(new object[] { "Every month" });
                    dataTable2.Rows.Add(new object[] { "Every 2 months" });
                    dataTable2.Rows.Add(new object[] { "Every 3 months" });
                    dataTable2.Rows.Add(new object[] { "Every 6 months" });
                    dataTable2.Rows.Add(new object[] { "Every 12 months" });
                    dataTable2.Rows.Add(new object[] { "Weekly" });
                    dataTable2.Rows.Add(new object[] { "Bi-weekly" });
                    dataTable2.Rows.Add(new object[] { "Semi-monthly" });
                    dataTable2.Rows.Add(new object[] { "Monthly" });
                    dataTable2.Rows.Add(new object[] { "Quarterly" });
                    dataTable2.AcceptChanges();
                    ComboDataDT = dataTable2;
                    // Only AddNewRow applies here; AddEmptyRow is not consulted for this type.
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "Id";
                    DisplayMember = "Id";
                    break;
                }
                case ComboTypeEnum.City:
                    // FilterString goes into the call text unchanged, for example "12345" becomes
                    // "Location.ZipCodeCity.Filter(12345)".
                    SelectString = "Location.ZipCodeCity.Filter(" + FilterString + ")";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    DataSource = ComboDataDT;
                    ValueMember = "City";
                    DisplayMember = "City";
                    break;
                case ComboTypeEnum.Customer:
                    // Builds a merged, de-duplicated customer table sorted by name into
                    // ComboDataDT.
                    LoadCustomers();
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "CUSTOMER_ID";
                    AccessibleName = "CUSTOMER_NAME";
                    AccessibleDescription = "CUSTOMER_NAME";
                    // Clears the text so no customer shows as chosen after binding; this branch
                    // sets no DisplayMember.
                    Text = string.Empty;
                    break;
                case ComboTypeEnum.State:
                    SelectString = "Location.ZipCodeState.Select(" + FilterString + ")";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    DataSource = ComboDataDT;
                    ValueMember = "State";
                    DisplayMember = "State";
                    break;
                case ComboTypeEnum.Vendor:
                    // The manufacturing flag takes its own query overload and exits the case
                    // early, skipping the machine-setting lookup and the drop-down sizing below.
                    if (_ManufacturingComboBox)
                    {
                        SelectString = "Manufacturing.Vendor.Get1";
                        ComboDataDT = db.Select(SelectString, _ManufacturingComboBox);
                        AddNewRowIfNeeded();
                        AddEmptyRowIfNeeded();
                        DataSource = ComboDataDT;
                        ValueMember = "CUSTOMER_ID";
                        DisplayMember = "SM_NAME_1";
                        AccessibleName = "SM_FFLPREMISENUMBER";
                        AccessibleDescription = "SM_FFLPREMISENUMBER";
                        break;
                    }
                    // The per-machine setting "Vendor.Get1", defaulting to "Any", picks which
                    // query runs and which column becomes the value.
                    if (db.GetMachineSetting(Environment.MachineName, "Vendor.Get1", "Any", false) == "Any")
                    {
                        SelectString = "Vendor.Get1";
                        ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                        AddNewRowIfNeeded();
                        AddEmptyRowIfNeeded();
                        DataSource = ComboDataDT;
                        ValueMember = "CUSTOMER_ID";
                        DisplayMember = "SM_NAME_1";
                        AccessibleName = "SM_FFLPREMISENUMBER";
                        AccessibleDescription = "SM_FFLPREMISENUMBER";
                    }
                    else
                    {
                        // This path binds the name as both value and display, so SelectedValue is
                        // a name here rather than an id.
                        SelectString = "Vendor.Select";
                        ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                        AddNewRowIfNeeded();
                        AddEmptyRowIfNeeded();
                        DataSource = ComboDataDT;
                        ValueMember = "SM_NAME_1";
                        DisplayMember = "SM_NAME_1";
                        AccessibleName = "Name";
                        AccessibleDescription = "Name";
                    }
                    // Shows up to 20 rows in a list capped at 300 pixels, a setting shared by
                    // several types below.
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.FirearmType:
                    ComboDataDT = db.GetFirearmTypes();
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    // DropDownList stops free typing, so only listed firearm types can be chosen.
                    DropDownStyle = ComboBoxStyle.DropDownList;
                    break;
                case ComboTypeEnum.County:
                    SelectString = "Location.ZipCodeCounty.Filter(" + FilterString + ")";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    DataSource = ComboDataDT;
                    ValueMember = "County";
                    DisplayMember = "County";
                    break;
                case ComboTypeEnum.ID:
                    SelectString = "IDType.SelectValues";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    AddNewRowIfNeeded();
                    AddEmptyRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "Label";
                    DisplayMember = "Name";
                    // Clears any selection the binding made, so the box starts with nothing
                    // chosen.
                    SelectedIndex = -1;
                    break;
                case ComboTypeEnum.Event:
                    SelectString = "Event.SelectAll";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    DataSource = ComboDataDT;
                    ValueMember = "ID";
                    DisplayMember = "Name";
                    SelectedIndex = -1;
                    break;
                case ComboTypeEnum.SerialNumber:
                    // The parameter name inside the call text is passed as-is.
                    SelectString = "FA.SerialNumber.SelectAll(@MfctrId)";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    AddNewRowIfNeeded();
                    AddEmptyRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "SerialNumber";
                    DisplayMember = "Description";
                    // Suggest mode with AllUrl means suggestions come from the system URL sources,
                    // not from the bound rows.
                    AutoCompleteMode = AutoCompleteMode.Suggest;
                    AutoCompleteSource = AutoCompleteSource.AllUrl;
                    AccessibleName = "Gun";
                    AccessibleDescription = "GUN";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.Computers:
                    // Lists machines found on the network; CUSTOMER_ID holds the machine name
                    // here.
                    ComboDataDT = GetNetworkComputers();
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "CUSTOMER_ID";
                    DisplayMember = "CUSTOMER_ID";
                    AccessibleName = "CUSTOMER_NAME";
                    AccessibleDescription = "CUSTOMER_NAME";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.Users:
                    SelectString = "User.SelectAll(@Username)";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "UserName";
                    DisplayMember = "Name";
                    AccessibleName = "UserName";
                    AccessibleDescription = "UserName";
                    SelectedIndex = -1;
                    break;
                case ComboTypeEnum.Country:
                    SelectString = "Country.SelectAll(@Code)";
                    ComboDataDT = db.Select(SelectString, 0, 0, "", "", "", true);
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    break;
                case ComboTypeEnum.LEO:
                    // With no filter the method returns without changing the table, the binding or
                    // the member names.
                    if (string.IsNullOrEmpty(FilterString))
                    {
                        break;
                    }
                    try
                    {
                        // First query resolves the agency from FilterString; the OID and HID of
                        // its first row feed the second query.
                        DataTable dataTable3 = db.Select("LEO.Select(@LEOAgency,@Type,@ORI,@NCIC)", 0, 0, FilterString, "", "", false);
                        string text = "Select(@para_int_1,@para_int_2)";
                        if (dataTable3 != null)
                        {
                            // An empty first result makes Rows[0] throw, which lands in the catch
                            // below.
                            ComboDataDT = db.Select(text, Convert.ToInt32(dataTable3.Rows[0]["OID"]), Convert.ToInt32(dataTable3.Rows[0]["HID"]));
                        }
                    }
                    catch
                    {
                        // Any failure leaves an empty table with the LEO columns, so the binding
                        // to "Badge" and "Agency" below still finds its columns.
                        ComboDataDT = new DataTable();
                        ComboDataDT.Columns.Add("Agency", typeof(int));
                        ComboDataDT.Columns.Add("Badge", typeof(string));
                        ComboDataDT.Columns.Add("Name", typeof(string));
                        ComboDataDT.Columns.Add("Address", typeof(string));
                        ComboDataDT.Columns.Add("AgencyName", typeof(string));
                        ComboDataDT.Columns.Add("City", typeof(string));
                        ComboDataDT.Columns.Add("State", typeof(string));
                        ComboDataDT.Columns.Add("PhoneNumber", typeof(string));
                        ComboDataDT.Columns.Add("County", typeof(string));
                    }
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "Badge";
                    DisplayMember = "Agency";
                    AccessibleName = "LEO";
                    AccessibleDescription = "FFL";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.NICS:
                    try
                    {
                        // If the query throws or returns null, ComboDataDT keeps whatever table it
                        // held before.
                        DataTable dataTable = db.Select("State.SelectAll(@State)", 0, 0, "", "", "", true);
                        if (dataTable != null)
                        {
                            ComboDataDT = dataTable;
                        }
                    }
                    catch
                    {
                    }
                    AddNewRowIfNeeded();
                    DataSource = ComboDataDT;
                    ValueMember = "CUSTOMER_ID";
                    DisplayMember = "Description";
                    AccessibleName = "CUSTOMER_ID";
                    AccessibleDescription = "SM_STATE";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                default:
                    // Unhandled types, Normal included, leave data and binding as they were.
                    break;
            }
        }

        public void SetComboParameters()
        {
            // Sets only member names and sizing, with no data; SetComboData later sets its own
            // member names, and for Vendor, Event and LEO those differ from the ones set here.
            switch (ComboType)
            {
                case ComboTypeEnum.AcquireType:
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    break;
                case ComboTypeEnum.Cadence:
                    ValueMember = "Id";
                    DisplayMember = "Id";
                    break;
                case ComboTypeEnum.City:
                    ValueMember = "City";
                    DisplayMember = "City";
                    break;
                case ComboTypeEnum.Customer:
                    ValueMember = "CUSTOMER_ID";
                    AccessibleName = "CUSTOMER_NAME";
                    AccessibleDescription = "CUSTOMER_NAME";
                    break;
                case ComboTypeEnum.State:
                    ValueMember = "State";
                    DisplayMember = "State";
                    break;
                case ComboTypeEnum.Vendor:
                    // This machine-setting lookup queries the database during InitLayout.
                    if (db.GetMachineSetting(Environment.MachineName, "Vendor.Get1", "Any", false) == "Any")
                    {
                        ValueMember = "CUSTOMER_ID";
                        DisplayMember = "Description";
                        AccessibleName = "SM_FFLPREMISENUMBER";
                        AccessibleDescription = "SM_FFLPREMISENUMBER";
                    }
                    else
                    {
                        ValueMember = "SM_NAME_1";
                        DisplayMember = "Description";
                        AccessibleName = "Name";
                        AccessibleDescription = "Name";
                    }
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.FirearmType:
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    DropDownStyle = ComboBoxStyle.DropDownList;
                    break;
                case ComboTypeEnum.County:
                    ValueMember = "County";
                    DisplayMember = "County";
                    break;
                case ComboTypeEnum.ID:
                    ValueMember = "Label";
                    DisplayMember = "Name";
                    break;
                case ComboTypeEnum.Event:
                    // After a load, SetComboData replaces these with "ID" and "Name".
                    ValueMember = "Name";
                    DisplayMember = "Description";
                    break;
                case ComboTypeEnum.SerialNumber:
                    ValueMember = "SerialNumber";
                    DisplayMember = "Description";
                    AutoCompleteMode = AutoCompleteMode.Suggest;
                    AutoCompleteSource = AutoCompleteSource.AllUrl;
                    AccessibleName = "Gun";
                    AccessibleDescription = "GUN";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.Computers:
                    ValueMember = "CUSTOMER_ID";
                    DisplayMember = "CUSTOMER_ID";
                    AccessibleName = "CUSTOMER_NAME";
                    AccessibleDescription = "CUSTOMER_NAME";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.Users:
                    ValueMember = "UserName";
                    DisplayMember = "Name";
                    AccessibleName = "UserName";
                    AccessibleDescription = "UserName";
                    break;
                case ComboTypeEnum.Country:
                    ValueMember = "Name";
                    DisplayMember = "Name";
                    break;
                case ComboTypeEnum.LEO:
                    ValueMember = "Badge";
                    DisplayMember = "Agency";
                    // After a load, SetComboData replaces these accessible names with "LEO" and
                    // "FFL".
                    AccessibleName = "OID";
                    AccessibleDescription = "OID";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                case ComboTypeEnum.NICS:
                    ValueMember = "CUSTOMER_ID";
                    DisplayMember = "Description";
                    AccessibleName = "CUSTOMER_ID";
                    AccessibleDescription = "SM_STATE";
                    MaxDropDownItems = 20;
                    DropDownHeight = 300;
                    break;
                default:
                    break;
            }
        }

        private void LoadCustomers()
        {
            string text = "Customer.SelectAll";
            // The customer rows are kept in a local variable, because ComboDataDT is reassigned
            // below before the merge.
            ComboDataDT = db.Select(text, 0, 0, "", "", "", true);
            DataTable dataTable = ComboDataDT;
            DataColumn[] array = new DataColumn[3]
            {
                ComboDataDT.Columns["CUSTOMER_ID"],
                ComboDataDT.Columns["CUSTOMER_NAME"],
                ComboDataDT.Columns["FFLPREMISENUMBER"]
            };
            // A three-column key of id, name and premise number lets Merge match incoming rows
            // against existing customers by that key.
            dataTable.PrimaryKey = array;
            text = "User.SelectAll";
            ComboDataDT = db.Select(text, 0, 0, "", "", "", true);
            text = "Customer.Visits.Count";
            // Merge adds the visit-count rows into the customer table, which is why duplicates by
            // CUSTOMER_ID can appear.
            dataTable.Merge(db.Select(text, 0, 0, "", "", "", true));
            // Keeps the first row for each CUSTOMER_ID and drops later ones; the table is changed
            // in place.
            ComboDataDT = RemoveDuplicateRows(dataTable, "CUSTOMER_ID");
            for (int i = 0; i < ComboDataDT.Rows.Count; i++)
            {
                // Rows whose id is null or empty are marked for deletion; AcceptChanges below
                // commits the removal.
                if (string.IsNullOrEmpty(ComboDataDT.Rows[i]["CUSTOMER_ID"].ToString()))
                {
                    ComboDataDT.Rows[i].Delete();
                }
            }
            ComboDataDT.AcceptChanges();
            // Sorting the default view and copying it with ToTable gives a new table physically
            // ordered by name, which is what gets bound.
            ComboDataDT.DefaultView.Sort = "CUSTOMER_NAME";
            ComboDataDT = ComboDataDT.DefaultView.ToTable();
        }

        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // Keys are the column values, with empty strings as placeholders; only membership is
            // used.
            Hashtable hashtable = new Hashtable();
            ArrayList duplicateList = new ArrayList();
            foreach (DataRow dataRow in dTable.Rows)
            {
                // A repeated key marks the row for removal; for example ids 5, 7, 5 keep the first
                // two rows and remove the third.
                if (hashtable.Contains(dataRow[colName]))
                {
                    duplicateList.Add(dataRow);
                }
                else
                {
                    // DBNull.Value is a single shared instance, so after the first null id every
                    // later null id also counts as a duplicate.
                    hashtable.Add(dataRow[colName], string.Empty);
                }
            }
            // Rows are removed after the scan, because changing Rows during the foreach over it
            // would throw.
            foreach (DataRow oldChild in duplicateList)
            {
                dTable.Rows.Remove(oldChild);
            }
            // Returns the same table it was given, now without the duplicates.
            return dTable;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Enter or Space run a customer lookup on this control with messages, alerts,
                // visit counting and focus changes all off.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                {
                    // The key is left unhandled so the base class still processes it after the
                    // lookup.
                    e.Handled = false;
                    e.SuppressKeyPress = false;
                    // Any exception from the lookup is swallowed so the key still reaches
                    // base.OnKeyDown.
                    CustomerLookup.ForControl(this).Lookup(this, showMessagebox: false, checkAlert: false, doVisitCount: false, setFocus: false);
                }
            }
            catch
            {
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (ComboType)
            {
                case ComboTypeEnum.City:
                    try
                    {
                        // City input has letters upper-cased regardless of CapsOnly.
                        if (char.IsLetter(e.KeyChar))
                        {
                            char newChar = char.ToUpper(e.KeyChar);
                            e.KeyChar = newChar;
                        }
                    }
                    catch
                    {
                    }
                    break;
                case ComboTypeEnum.SerialNumber:
                    try
                    {
                        // Between '!' and '~' is printable ASCII without the space, so 'a' becomes
                        // 'A' while spaces and non-ASCII characters pass unchanged.
                        if (CapsOnly && e.KeyChar >= '!' && e.KeyChar <= '~')
                        {
                            char keyChar = e.KeyChar;
                            // Upper-casing uses the current culture; if the result is not exactly
                            // one character, char.Parse throws and the catch leaves the key as
                            // typed.
                            e.KeyChar = char.Parse(keyChar.ToString(CultureInfo.CurrentCulture).ToUpper());
                        }
                    }
                    catch
                    {
                    }
                    break;
            }
            base.OnKeyPress(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Only the event is suppressed; SelectedIndex itself still changes.
            if (!HaltSelection)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        private static DataTable GetNetworkComputers()
        {
            DataTable dataTable = new DataTable();
            // CUSTOMER_ID holds the machine name and Name holds its IPv4 address, matching the
            // members the Computers type binds.
            dataTable.Columns.Add(new DataColumn("CUSTOMER_ID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("Name", typeof(string)));
            // These are the workstation and server type flags of NetServerEnum, combined so both
            // kinds are listed.
            int workstationType = 1;
            int serverType = 2;
            IntPtr buffer = IntPtr.Zero;
            int resumeHandle = 0;
            int totalEntries = 0;
            int entriesRead = 0;
            // Stride between structures in the returned array; with 64-bit pointers that is 4
            // bytes for PlatformId, 4 of padding and 8 for the pointer, 16 in all.
            int structSize = Marshal.SizeOf(typeof(_SERVER_INFO_100));
            try
            {
                // Level 100 asks for name-and-platform entries, and -1 asks the API to allocate
                // whatever size it needs.
                if (NetServerEnum(null, 100, ref buffer, -1, out entriesRead, out totalEntries, workstationType | serverType, null, out resumeHandle) == 0)
                {
                    for (int i = 0; i < totalEntries; i++)
                    {
                        // Entry i is read at buffer plus i times the stride, for example offset 32
                        // for i = 2 with a 16-byte stride.
                        _SERVER_INFO_100 serverInfo = (_SERVER_INFO_100)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * structSize), typeof(_SERVER_INFO_100));
                        DataRow dataRow = dataTable.NewRow();
                        dataRow[0] = serverInfo.ServerName;
                        // A failed DNS lookup throws out of the loop into the catch, so only the
                        // machines read before it stay in the table.
                        dataRow[1] = GetHostAddress(serverInfo.ServerName)?.ToString();
                        // Inserting at position 0 leaves the rows in reverse enumeration order.
                        dataTable.Rows.InsertAt(dataRow, 0);
                        dataTable.AcceptChanges();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are shown to the user instead of thrown, and the partly filled table is
                // still returned.
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Runs whether or not enumeration succeeded, so the unmanaged buffer is released
                // on every path.
                NetApiBufferFree(buffer);
            }
            return dataTable;
        }

        private static IPAddress GetHostAddress(string hostName)
        {
            // With no network connection it returns null at once, and the address column is left
            // empty.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }
            // Returns the first IPv4 address of the host, or null if it only has other address
            // families.
            return Dns.GetHostEntry(hostName).AddressList.FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
        }

        protected override void Dispose(bool disposing)
        {
            // The container exists only if InitializeComponent ran, hence the null check before
            // disposing it.
            if (disposing && _Container != null)
            {
                _Container.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _Container = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Field order and the LPWStr marshalling match the native level-100 server info layout,
        /// which PtrToStructure relies on when reading each entry.
        /// </summary>
        public struct _SERVER_INFO_100
        {
            internal int PlatformId;

            [MarshalAs(UnmanagedType.LPWStr)]
            internal string ServerName;
        }
    }
}
