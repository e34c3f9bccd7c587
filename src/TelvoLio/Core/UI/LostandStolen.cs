/*
 * Backs a DotNetBar office form that loads its data when it opens and then keeps some lookup
 * tables in step with what the user types. On load, LoadForm fills a grid for the current user and
 * fills the users and store-info adapters. It then fills the case number, store name, state, city
 * and local-authority boxes from the store row and from a single address string split into parts.
 * Three text boxes reload their lookup tables on every text change, filtering by a prefix once the
 * text passes a length threshold. Four contact boxes each run the same routine from both a plain
 * handler and a key-press handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class LostandStolen : OfficeForm
    {
        private long pendingTotal;
        private IContainer components;
        private PanelEx mainPanel;
        private PictureBox logoPicture;
        private DateTimeInput incidentDateInput;
        private TelvoLio.Controls.TextBoxBase locationCodeBox;
        private TelvoLio.Controls.TextBoxBase cityZipBox;
        private TelvoLio.Controls.TextBoxBase localAuthorityBox;
        private TelvoLio.Controls.TextBoxBase descriptionBox;
        private TelvoLio.Controls.TextBoxBase serialNumberBox;
        private TelvoLio.Controls.TextBoxBase modelBox;
        private TelvoLio.Controls.TextBoxBase emailBox;
        private TelvoLio.Controls.TextBoxBase victimAddressBox;
        private TelvoLio.Controls.TextBoxBase phoneBox;
        private TelvoLio.Controls.TextBoxBase cityBox;
        private TelvoLio.Controls.TextBoxBase victimNameBox;
        private TelvoLio.Controls.TextBoxBase stateBox;
        private TelvoLio.Controls.TextBoxBase zipBox;
        private TelvoLio.Controls.TextBoxBase addressBox;
        private TelvoLio.Controls.TextBoxBase notesBox;
        private DateTimeInput dateReportedInput;
        private DateTimeInput dateRecoveredInput;
        private DateTimeInput dateStolenInput;
        private DateTimeInput dateFiledInput;
        private DateTimeInput dateCreatedInput;
        private DateTimeInput dateUpdatedInput;
        private TelvoLio.UI.storeInfoDataSet storeInfoData;
        private BindingSource storeInfoBindingSource;
        private TelvoLio.UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter storeInfoTableAdapter;
        private TelvoLio.Controls.TextBoxBase storeNameBox;
        private ComboBoxEx stateComboBox;
        private ComboBoxEx cityComboBox;
        private ButtonX actionButton;
        private TelvoLio.UI.usersDataSet usersData;
        private BindingSource usersBindingSource;
        private TelvoLio.UI.usersDataSetTableAdapters.usersTableAdapter usersTableAdapter;
        private ComboBoxEx reporterComboBox;
        private ComboBoxEx firearmTypeComboBox;
        private ComboBoxEx manufacturerComboBox;
        private ComboBoxEx statusComboBox;
        private ButtonX saveButton;
        private ButtonX cancelButton;
        private BindingSource reporterZipsBindingSource;
        private TelvoLio.UI.reporterZipsDataSet reporterZipsData;
        private BindingSource zipsStateBindingSource;
        private TelvoLio.UI.zipsStateDataSet zipsStateData;
        private BindingSource zipsCityBindingSource;
        private TelvoLio.UI.zipsCityDataSet zipsCityData;
        private TelvoLio.UI.zipsCityDataSetTableAdapters.zipsCityTableAdapter zipsCityTableAdapter;
        private TelvoLio.UI.zipsStateDataSetTableAdapters.zipsTableAdapter zipsStateTableAdapter;
        private TelvoLio.UI.reporterZipsDataSetTableAdapters.zipsTableAdapter1 reporterZipsTableAdapter;
        private TelvoLio.Controls.TextBoxBase zipCodeBox;
        private BindingSource localAuthorityBindingSource;
        private TelvoLio.UI.localAuthorityDataSet localAuthorityData;
        private TelvoLio.UI.localAuthorityDataSetTableAdapters.zipsTableAdapterLA localAuthorityTableAdapter;
        private BindingSource theftLocationBindingSource;
        private TelvoLio.UI.theftLocationDataSet theftLocationData;
        private TelvoLio.UI.theftLocationDataSetTableAdapters.zipsTableAdapterTL theftLocationTableAdapter;
        private DataGridViewX firearmGrid;
        private TelvoLio.UI.firearmsDataSet firearmsData;
        private BindingSource firearmsBindingSource;
        private TelvoLio.UI.firearmsDataSetTableAdapters.firearmsTableAdapter firearmsTableAdapter;
        private TelvoLio.Controls.TextBoxBase caseNumberBox;
        private TelvoLio.Controls.TextBoxBase makeBox;
        private TelvoLio.Controls.TextBoxBase barrelLengthBox;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private TelvoLio.Controls.TextBoxBase searchBox;
        private DataGridViewTextBoxColumn columnId;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnDate;
        private DataGridViewTextBoxColumn columnAddress;
        private DataGridViewTextBoxColumn columnCity;
        private DataGridViewTextBoxColumn columnState;
        private DataGridViewTextBoxColumn columnZip;
        private DataGridViewTextBoxColumn columnStatus;
        private TextBoxX lookupTextBox;
        private CustomerPdfWriter dataHelper = new CustomerPdfWriter();
        /// <summary>
        /// Field initializers run before the constructor body, so the connection and user id exist
        /// before InitializeComponent wires any handlers.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(StringResources.GetString(10613));
        /// <summary>
        /// Read once per form instance; LoadForm passes it with the connection to fetch the grid
        /// rows.
        /// </summary>
        private int currentUserId = IntConstants.GetFlag(88384);
        /// <summary>
        /// Starts empty and is replaced, not filled in place, by LoadForm, which then rebinds the
        /// grid to the new table.
        /// </summary>
        private DataTable firearmsTable = new DataTable();

        /// <summary>
        /// Only builds the designer controls; no data is read until the load handler calls
        /// LoadForm.
        /// </summary>
        public LostandStolen()
        {
            InitializeComponent();
        }

        private void HandleLoad(object sender, EventArgs e)
        {
            LoadForm();
        }

        private void LoadForm()
        {
            StaticHolder007.Invoke(notesBox, IntConstants.GetFlag(84320) != 0);
            // The grid is bound only after the table is fetched, so it shows exactly the rows
            // returned for currentUserId.
            firearmsTable = SelfHolder013.Invoke(dbConnection, currentUserId);
            firearmGrid.DataSource = firearmsTable;
            SingletonHolder0434.Invoke(firearmGrid);
            int usersFilled = SingletonHolder0673.Invoke(usersTableAdapter, InstanceHolder710.Invoke(usersData));
            // This fill comes before the read of storeInfoBindingSource.Current below, so the row
            // used there is read only after the store data has been filled.
            InstanceHolder0012.Invoke(storeInfoTableAdapter, SingletonHolder1022.Invoke(storeInfoData));

            // If no store row is bound, Current is null, the cast yields null and .Row throws
            // NullReferenceException, so the form needs at least one store row to load.
            DataRow store = ((DataRowView)storeInfoBindingSource.Current).Row;
            caseNumberBox.Text = store[StringResources.GetString(50675)].ToString();

            string storeName;
            // A DBNull column gives an empty string through ToString, so a missing second column
            // counts as empty. With a non-empty second column the box shows first column,
            // separator string, second column; otherwise it shows the first column alone.
            if (!string.IsNullOrEmpty(store[StringResources.GetString(11645)].ToString()))
            {
                storeName = string.Concat(store[StringResources.GetString(11660)].ToString(), StringResources.GetString(63259), store[StringResources.GetString(11645)].ToString());
            }
            else
            {
                storeName = store[StringResources.GetString(11660)].ToString();
            }
            storeNameBox.Text = storeName;

            // Reads one column from one row of a query result and splits it on a single separator
            // character. The row index and each part index read below must exist, or an
            // IndexOutOfRangeException stops the load partway, leaving the earlier boxes filled.
            string address = SingletonHolder0525.Invoke(dbConnection, StringResources.GetString(196399)).Rows[IntConstants.GetFlag(84324)][StringResources.GetString(46821)].ToString();
            // The array's length and the one character set in it both come from the flag table;
            // any slot left unset holds '\0', which Split would also treat as a separator.
            char[] separators = new char[IntConstants.GetFlag(84328)];
            separators[IntConstants.GetFlag(84332)] = (char)IntConstants.GetFlag(84336);
            string[] parts = address.Split(separators);

            stateBox.Text = parts[IntConstants.GetFlag(84340)];
            // When the checked part is empty, the city comes from one fallback part; otherwise two
            // parts are joined with the same separator string used for the store name.
            cityBox.Text = string.IsNullOrEmpty(parts[IntConstants.GetFlag(84344)])
                ? parts[IntConstants.GetFlag(84356)]
                : string.Concat(parts[IntConstants.GetFlag(84348)], StringResources.GetString(63259), parts[IntConstants.GetFlag(84352)]);
            localAuthorityBox.Text = parts[IntConstants.GetFlag(84360)];
            // Focus is moved last, after every field has been filled.
            lookupTextBox.Focus();
        }

        /// <summary>
        /// Runs on every text change and reloads both the city table and the state table from
        /// cityZipBox. Once the text is longer than the flag threshold, both fills get a fixed
        /// substring of it as the filter; shorter text, including empty text, is passed whole.
        /// </summary>
        private void HandleCityTextChanged(object sender, EventArgs e)
        {
            if (cityZipBox.Text.Length > IntConstants.GetFlag(84364))
            {
                // Substring takes its start and length from the flag table, so the filter stays
                // the same fixed slice however much longer the text grows.
                CityTableLoader.Invoke(zipsCityTableAdapter, InstanceHolder0096.Invoke(zipsCityData), cityZipBox.Text.Substring(IntConstants.GetFlag(84368), IntConstants.GetFlag(84372)));
                int stateRows = SingletonHolder0583.Invoke(zipsStateTableAdapter, SingletonHolder1253.Invoke(zipsStateData), cityZipBox.Text.Substring(IntConstants.GetFlag(84376), IntConstants.GetFlag(84380)));
                return;
            }
            CityTableLoader.Invoke(zipsCityTableAdapter, InstanceHolder0096.Invoke(zipsCityData), cityZipBox.Text);
            int allStateRows = SingletonHolder0583.Invoke(zipsStateTableAdapter, SingletonHolder1253.Invoke(zipsStateData), cityZipBox.Text);
        }

        /// <summary>
        /// Same prefix rule as the city handler, but with a single table fill for the
        /// local-authority data.
        /// </summary>
        private void HandleLocalAuthorityTextChanged(object sender, EventArgs e)
        {
            if (localAuthorityBox.Text.Length > IntConstants.GetFlag(84384))
            {
                SingletonHolder0054.Invoke(localAuthorityTableAdapter, ValeHolder.Invoke(localAuthorityData), localAuthorityBox.Text.Substring(IntConstants.GetFlag(84388), IntConstants.GetFlag(84392)));
                return;
            }
            SingletonHolder0054.Invoke(localAuthorityTableAdapter, ValeHolder.Invoke(localAuthorityData), localAuthorityBox.Text);
        }

        /// <summary>
        /// Same prefix rule again, filling the theft-location table from locationCodeBox; the
        /// returned row count is kept in a local and not used further.
        /// </summary>
        private void HandleLocationCodeChanged(object sender, EventArgs e)
        {
            if (locationCodeBox.Text.Length > IntConstants.GetFlag(84396))
            {
                int locationRows = InstanceHolder943.Invoke(theftLocationTableAdapter, TheftLocationTableProvider.Invoke(theftLocationData), locationCodeBox.Text.Substring(IntConstants.GetFlag(84400), IntConstants.GetFlag(84404)));
                return;
            }
            int allLocationRows = InstanceHolder943.Invoke(theftLocationTableAdapter, TheftLocationTableProvider.Invoke(theftLocationData), locationCodeBox.Text);
        }

        /// <summary>
        /// Each contact box has a plain handler and a key-press handler that run the same routine
        /// on the same box.
        /// </summary>
        private void ValidateOwnerName(object sender, EventArgs e)
        {
            Violet.Invoke(victimNameBox);
        }

        /// <summary>
        /// If this is wired to KeyPress, it runs before the typed character is added to Text, so
        /// the routine sees the text as it was before that key.
        /// </summary>
        private void ValidateOwnerNameKey(object sender, KeyPressEventArgs e)
        {
            Violet.Invoke(victimNameBox);
        }

        private void ValidateVictimAddress(object sender, EventArgs e)
        {
            Violet.Invoke(victimAddressBox);
        }

        private void ValidateVictimAddressKey(object sender, KeyPressEventArgs e)
        {
            Violet.Invoke(victimAddressBox);
        }

        /// <summary>
        /// Same pairing as the name and address boxes, applied to phoneBox.
        /// </summary>
        private void ValidatePhone(object sender, EventArgs e)
        {
            Violet.Invoke(phoneBox);
        }

        private void ValidatePhoneKey(object sender, KeyPressEventArgs e)
        {
            Violet.Invoke(phoneBox);
        }

        /// <summary>
        /// Same pairing again, for emailBox; the key version sees Text before the new character.
        /// </summary>
        private void ValidateEmail(object sender, EventArgs e)
        {
            Violet.Invoke(emailBox);
        }

        private void ValidateEmailKey(object sender, KeyPressEventArgs e)
        {
            Violet.Invoke(emailBox);
        }
    }
}
