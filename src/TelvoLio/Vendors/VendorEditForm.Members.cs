using System;
using System.Data;
using System.Drawing;

namespace TelvoLio.Vendors
{
    // The window's state and the parts its handlers call that were lost with its designer file:
    // the constructor (user, manufacturing catalogue flag; the grid lists the vendor table, Manufacturers, that
    // DBConnect.GetVendorInfo reads), ClearInputs and ResetGridCells.
    public partial class VendorEditForm
    {
        private readonly DBConnect dbConnection = new DBConnect();
        private readonly string userName;
        private readonly bool includeInactive;
        private readonly DataView filterView;
        private DataTable pendingTable = new DataTable();
        private long alertCount;
        private bool isBusy;
        private string Mode = string.Empty;
        private int update_id;

        public VendorEditForm(string userName, bool includeInactive)
        {
            InitializeComponent();
            this.userName = userName;
            this.includeInactive = includeInactive;
            filterView = new DataView(dbConnection.GetDataTable("SELECT * FROM Manufacturers"));
            vendorGrid.DataSource = filterView;
        }

        /// <summary>Empties the inputs and puts the licence-number box back to its normal colours.</summary>
        private void ClearInputs()
        {
            isBusy = false;
            update_id = 0;
            contactBox.Text = string.Empty;
            contactTextBox.Text = string.Empty;
            addressTextBox.Text = string.Empty;
            descriptionTextBox.Text = string.Empty;
            descriptionTextBox.Enabled = true;
            cityBox.Text = string.Empty;
            categoryComboBox.Text = string.Empty;
            codeTextBox.Text = string.Empty;
            fflNumberBox.Text = string.Empty;
            addressBox.Text = string.Empty;
            fflNumberBox.BackColor = SystemColors.Window;
            fflNumberBox.ForeColor = SystemColors.WindowText;
            expirationDateInput.Value = DateTime.Today;
            effectiveDateInput.Value = DateTime.Today;
        }

        /// <summary>After a status change: no row stays selected and the row menu is off until the next right-click.</summary>
        private void ResetGridCells()
        {
            vendorGrid.ClearSelection();
            copyMenuItem.Enabled = false;
            editMenuItem.Enabled = false;
            vendorGrid.Refresh();
        }
    }
}
