/*
 * Part of the 4473 seller form: the constructor builds the controls and hooks three of them into
 * vertical resizing, and the remaining methods are event handlers and helpers for the form's load
 * and refresh. Loading reads the saved refresh interval and view from application settings, then
 * the store, the current user and the firearm type list from the database. The three grids are
 * filled from status lookups, and RestoreSortOrders records each grid's sorted column and
 * direction and sorts it again in that direction. The help handler reuses an open help window
 * where one exists.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.WebHelp;
using TelvoLio.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        public F4473Seller()
        {
            InitializeComponent();
            // Resize adaptation is registered only when DesignMode is false, after
            // InitializeComponent has created the controls it refers to.
            if (!DesignMode)
            {
                ITable.AdaptVerticalResize(this, TransfereeGrid);
                ITable.AdaptVerticalResize(this, label43);
                ITable.AdaptVerticalResize(this, historyLabel);
            }
        }
        private void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 13 is Enter; sending Tab moves focus to the next control in tab
            // order, so Enter steps through fields.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }
        private void LoadIntervalAndTypes(object sender, EventArgs e)
        {
            string timervar = Properties.Settings.Default["interval"].ToString();
            // An empty setting leaves interval, the progress circle, text box and slider at their
            // current values; a non-numeric one makes Convert.ToInt32 throw.
            if (!DataCleansingString.connectionStringIsEmpty(timervar))
            {
                interval = Convert.ToInt32(timervar);
                progressCircle01.Value = interval;
                intervalTextBox.Text = interval.ToString();
                intervalSlider.Value = interval;
            }
            // The refresh timer is started whether or not a saved interval was found.
            refreshTimer.Enabled = true;
            // The switch is on only when the saved view name equals the TransferRecord enum name,
            // for example "TransferRecord"; any other value turns it off.
            autoSaveSwitch.Value = Properties.Settings.Default["CurrentF4473View"].ToString() == Format.PersonnelType.TransferRecord.ToString() ? true : false;

            if (GeneratePdf)
            {
                ApplyLocalizedText();
            }

            using (DataAccess db = new DataAccess())
            {
                firearmTypes = ATFFirearmTypeProcedure.ReadByFullDescription(db);
            }
        }

        private void LoadStoreAndUser(object sender, EventArgs e)
        {
            // BindGrids opens and disposes its own DataAccess before this method opens a second
            // one.
            BindGrids();
            using (DataAccess db = new DataAccess())
            {
                currentStore = StoreProcedure.StoreFillByID(db); //Populates the Licensee variable with license information
                // A user ID of 0 is replaced by the demo user ID and written back to
                // Program.UserID, so later code sees the same substitute.
                Program.UserID = Program.UserID == 0 ? Program.DemoUserID : Program.UserID;
                currentUser = UserProcedure.UserByID(db, Program.UserID);
            }
            // All four combo boxes send their wheel events to one shared handler.
            serialComboBox.MouseWheel += new MouseEventHandler(ForwardMouseWheel);
            firstComboBox.MouseWheel += new MouseEventHandler(ForwardMouseWheel);
            secondComboBox.MouseWheel += new MouseEventHandler(ForwardMouseWheel);
            comboBaseFour.MouseWheel += new MouseEventHandler(ForwardMouseWheel);
        }

        private void ShowHelp(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            // The first open HelpForm found takes the place of the newly created one, so repeated
            // help requests bring one window forward.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(HelpForm))
                {
                    helpForm = f as HelpForm;
                    break;
                }
            }
            helpForm.Text = "ATF 4473 Seller";
            helpForm.Show();
            // Setting Normal restores a minimized help window before it is raised and focused.
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.BringToFront();
            bool result = helpForm.Focus();
            helpForm.Refresh();
        }

        private void BindGrids()
        {
            using (DataAccess db = new DataAccess())
            {
                // TransfereeGrid and ProductGrid get the same Serial_Number lookup, while
                // BuyerGrid gets one lookup over three personnel types; each list is converted to
                // a DataTable before binding.
                TransfereeGrid.DataSource = ListToDataTable.ToDataTable(StatusProcedure.ReadIndexedByDatabase(db, Convert.ToInt32(Format.LookUpName.Serial_Number)));
                BuyerGrid.DataSource = ListToDataTable.ToDataTable(StatusProcedure.ReadIndexedByDatabase(db, Convert.ToInt32(Format.PersonnelType.Seller), Convert.ToInt32(Format.PersonnelType.Transferor), Convert.ToInt32(Format.PersonnelType.Purchaser)));
                ProductGrid.DataSource = ListToDataTable.ToDataTable(StatusProcedure.ReadIndexedByDatabase(db, Convert.ToInt32(Format.LookUpName.Serial_Number)));
            }
        }

        /// <summary>
        /// Each grid's sorted column index goes into its own field, with -1 meaning no column is
        /// sorted.
        /// </summary>
        private void RestoreSortOrders()
        {
            if (TransfereeGrid.SortedColumn != null)
            {
                LastClickRow = TransfereeGrid.SortedColumn.Index;
            }
            else
            {
                LastClickRow = -1;
            }
            if (BuyerGrid.SortedColumn != null)
            {
                LastClickColumn = BuyerGrid.SortedColumn.Index;
            }
            else
            {
                LastClickColumn = -1;
            }
            if (ProductGrid.SortedColumn != null)
            {
                LastClickButton = ProductGrid.SortedColumn.Index;
            }
            else
            {
                LastClickButton = -1;
            }
            // None only records the state; Ascending or Descending sorts the grid again by its
            // current sorted column, for example a grid sorted descending on column 2 is sorted
            // descending on column 2 once more.
            switch (TransfereeGrid.SortOrder)
            {
                case SortOrder.None:
                    sortOrderFirst = SortOrder.None;
                    break;
                case SortOrder.Ascending:
                    sortOrderFirst = SortOrder.Ascending;
                    TransfereeGrid.Sort(TransfereeGrid.SortedColumn, ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    sortOrderFirst = SortOrder.Descending;
                    TransfereeGrid.Sort(TransfereeGrid.SortedColumn, ListSortDirection.Descending);
                    break;
            }
            // BuyerGrid's direction is kept in personsSortOrder, following the same three cases.
            switch (BuyerGrid.SortOrder)
            {
                case SortOrder.None:
                    personsSortOrder = SortOrder.None;
                    break;
                case SortOrder.Ascending:
                    personsSortOrder = SortOrder.Ascending;
                    BuyerGrid.Sort(BuyerGrid.SortedColumn, ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    personsSortOrder = SortOrder.Descending;
                    BuyerGrid.Sort(BuyerGrid.SortedColumn, ListSortDirection.Descending);
                    break;
            }
            // ProductGrid's direction is kept in historySortOrder, again with the same handling.
            switch (ProductGrid.SortOrder)
            {
                case SortOrder.None:
                    historySortOrder = SortOrder.None;
                    break;
                case SortOrder.Ascending:
                    historySortOrder = SortOrder.Ascending;
                    ProductGrid.Sort(ProductGrid.SortedColumn, ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    historySortOrder = SortOrder.Descending;
                    ProductGrid.Sort(ProductGrid.SortedColumn, ListSortDirection.Descending);
                    break;
            }
        }
    }
}
