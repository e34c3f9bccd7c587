/*
 * Keeps a multi-page wizard form's grids, page routing and serial-number assignment in step.
 * ApplySortState re-sorts three grids by stored sort orders and restores a current row from saved
 * indices. The wizard handlers redirect Next and Back moves based on FirearmGrid.Text and the
 * GeneratePdf flag, and they change statusModel.Status, which HandleFormClosing checks to decide
 * whether to save on close. ValidateStepAndAlert saves the record and moves the wizard to another
 * page when temporary firearms remain, and otherwise shows a desktop alert with a growing count.
 * The serial handlers reload availableSerials through DataAccess and bind them to serialComboBox,
 * disposing each DataAccess in a using block.
 */
using App.Singletons;
using TelvoLio.Models;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Restores sorting and then selection for TransfereeGrid, BuyerGrid and ProductGrid in
        /// turn. Each grid is sorted before its row is selected, so the saved index is read against
        /// the new order. With SortOrder.None the grid keeps its present order and only the
        /// selection step runs.
        /// </summary>
        private void ApplySortState()
        {
            switch (sortOrderFirst)
            {
                case SortOrder.Ascending:
                    TransfereeGrid.Sort(TransfereeGrid.Columns[EmbeddedStringReader.ReadString(144736)], ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    TransfereeGrid.Sort(TransfereeGrid.Columns[EmbeddedStringReader.ReadString(144736)], ListSortDirection.Descending);
                    break;
                case SortOrder.None:
                    break;
            }
            // The lower bound is an embedded value. The check against Rows.Count keeps the Rows
            // indexer from being given an index past the last row.
            if (LastClickRow > EmbeddedDataReader.ReadInt32(44912) && LastClickRow < TransfereeGrid.Rows.Count)
            {
                // The saved index is used as a row position after sorting, so the highlighted row
                // is whatever now sits at that position. An index at or past the row count clears the selection.
                TransfereeGrid.CurrentCell = TransfereeGrid.Rows[LastClickRow].Cells[EmbeddedStringReader.ReadString(144736)];
            }
            else
            {
                TransfereeGrid.ClearSelection();
            }

            switch (personsSortOrder)
            {
                case SortOrder.Ascending:
                    BuyerGrid.Sort(BuyerGrid.Columns[EmbeddedStringReader.ReadString(144769)], ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    BuyerGrid.Sort(BuyerGrid.Columns[EmbeddedStringReader.ReadString(144769)], ListSortDirection.Descending);
                    break;
                case SortOrder.None:
                    break;
            }
            // Follows the same pattern for BuyerGrid, but the row index comes from
            // LastClickColumn.
            if (LastClickColumn > EmbeddedDataReader.ReadInt32(44924) && LastClickColumn < BuyerGrid.Rows.Count)
            {
                BuyerGrid.CurrentCell = BuyerGrid.Rows[LastClickColumn].Cells[EmbeddedStringReader.ReadString(144769)];
            }
            else
            {
                BuyerGrid.ClearSelection();
            }

            switch (historySortOrder)
            {
                case SortOrder.Ascending:
                    ProductGrid.Sort(ProductGrid.Columns[EmbeddedStringReader.ReadString(144796)], ListSortDirection.Ascending);
                    break;
                case SortOrder.Descending:
                    ProductGrid.Sort(ProductGrid.Columns[EmbeddedStringReader.ReadString(144796)], ListSortDirection.Descending);
                    break;
                case SortOrder.None:
                    break;
            }
            // ProductGrid takes its row index from LastClickButton. The return skips
            // ClearSelection once a current cell has been set.
            if (LastClickButton > EmbeddedDataReader.ReadInt32(44936) && LastClickButton < ProductGrid.Rows.Count)
            {
                ProductGrid.CurrentCell = ProductGrid.Rows[LastClickButton].Cells[EmbeddedStringReader.ReadString(144796)];
                return;
            }
            ProductGrid.ClearSelection();
        }

        /// <summary>
        /// On close, a record whose status matches the compared value is moved to another status
        /// and saved through SaveRecord. Any other status closes without saving, and the close is
        /// never cancelled here.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            if (statusModel.Status == EmbeddedDataReader.ReadInt32(44940))
            {
                statusModel.Status = EmbeddedDataReader.ReadInt32(44944);
                SaveRecord();
            }
        }

        /// <summary>
        /// Rewrites e.NewPage before the wizard switches pages. One FirearmGrid.Text value routes
        /// between NavigationPage and ReviewPage. Two others route through purchaseStepPage or
        /// TransferPage depending on GeneratePdf. Any other text leaves the page change untouched.
        /// </summary>
        private void HandleWizardBeforePageChange(object sender, WizardCancelPageChangeEventArgs e)
        {
            string mode = FirearmGrid.Text;
            if (mode == EmbeddedStringReader.ReadString(144819))
            {
                // The page-change source is cast to int and compared with an embedded value, so
                // this jump fires only for that one source.
                if (e.OldPage == NavigationPage && (int)e.PageChangeSource == EmbeddedDataReader.ReadInt32(44948))
                {
                    e.NewPage = ReviewPage;
                }
                // Going back from ReviewPage lands directly on NavigationPage. It sets that page's
                // Next button state and resets the controls so the form starts over.
                if (e.OldPage == ReviewPage && e.PageChangeSource == eWizardPageChangeSource.BackButton)
                {
                    e.NewPage = NavigationPage;
                    NavigationPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(44952);
                    ResetControls();
                }
                return;
            }

            if (mode != EmbeddedStringReader.ReadString(144858) && mode != EmbeddedStringReader.ReadString(144905))
            {
                return;
            }

            if (!GeneratePdf)
            {
                if (e.OldPage == NavigationPage && (int)e.PageChangeSource == EmbeddedDataReader.ReadInt32(44956))
                {
                    e.NewPage = purchaseStepPage;
                }
                if (e.OldPage == purchaseStepPage && e.PageChangeSource == eWizardPageChangeSource.BackButton)
                {
                    e.NewPage = NavigationPage;
                    NavigationPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(44960);
                    ResetControls();
                }
                if (e.OldPage == DescriptionPage && e.PageChangeSource == eWizardPageChangeSource.BackButton)
                {
                    // Going back off DescriptionPage only changes statusModel.Status in memory.
                    // Nothing is saved at this point.
                    statusModel.Status = EmbeddedDataReader.ReadInt32(44964);
                }
            }
            else
            {
                if (e.OldPage == NavigationPage && (int)e.PageChangeSource == EmbeddedDataReader.ReadInt32(44968))
                {
                    e.NewPage = TransferPage;
                }
                if (e.OldPage == TransferPage && e.PageChangeSource == eWizardPageChangeSource.BackButton)
                {
                    e.NewPage = NavigationPage;
                    NavigationPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(44972);
                    ResetControls();
                }
                if (e.OldPage == DescriptionPage && e.PageChangeSource == eWizardPageChangeSource.BackButton)
                {
                    statusModel.Status = EmbeddedDataReader.ReadInt32(44976);
                }
            }
        }

        /// <summary>
        /// Clears the notes, sets a status and saves it right away through DataAccess.SaveStatus.
        /// The DataAccess is disposed before ResetControls runs.
        /// </summary>
        private void SaveCurrentRecord(object sender, CancelEventArgs e)
        {
            statusModel.Notes = string.Empty;
            statusModel.Status = EmbeddedDataReader.ReadInt32(44980);
            using (DataAccess database = new DataAccess())
            {
                database.SaveStatus(statusModel);
            }
            ResetControls();
        }

        private void ClearPendingItem(object sender, CancelEventArgs e)
        {
            // The timer is stopped before its Interval changes, so it does not tick on the new
            // interval until something starts it again.
            ProgressTimer.Stop();
            ProgressTimer.Interval = EmbeddedDataReader.ReadInt32(44984);
        }

        /// <summary>
        /// Both the column's visibility and the final serial refresh follow the RequireReview
        /// setting. Serials and the temporary firearm grid are reloaded on every page entry.
        /// </summary>
        private void HandleWizardPageEntering(object sender, WizardCancelPageChangeEventArgs e)
        {
            ReportGrid.Columns[EmbeddedStringReader.ReadString(144928)].Visible = Properties.Settings.Default.RequireReview;
            LoadAvailableSerials();
            LoadTempFirearmGrid();
            if (Properties.Settings.Default.RequireReview)
            {
                RefreshSerialNumber();
            }
        }

        private void HandleWizardPageChanged(object sender, WizardPageChangeEventArgs e)
        {
            serialComboBox.Focus();
        }

        /// <summary>
        /// tempFirearms.Count is checked twice. The first check decides whether to process the
        /// list, and the second reads the count after ProcessTempFirearms has run.
        /// </summary>
        private void ValidateStepAndAlert(object sender, CancelEventArgs e)
        {
            if (tempFirearms.Count > EmbeddedDataReader.ReadInt32(44992))
            {
                ProcessTempFirearms(EmbeddedDataReader.ReadInt32(44996) != 0);
            }

            if (tempFirearms.Count > EmbeddedDataReader.ReadInt32(45000))
            {
                ApplyFirearmTypes();
                // Question24 is stored as 1 when the checkbox is checked and 0 otherwise.
                currentForm.Question24 = checkBox24.Checked ? 1 : 0;
                statusModel.Status = EmbeddedDataReader.ReadInt32(45008);
                // Takes only the date part, so the stored time of day is midnight.
                statusModel.StatusDate = DateTime.Now.Date;
                SaveRecord();
                BindGrids();
                refreshTimer.Start();
                NavigationPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(45012);
                wizard.SelectedPageIndex = EmbeddedDataReader.ReadInt32(45016);
                return;
            }

            // alertCount grows on each failed attempt and is passed to NotificationHelper.Build,
            // together with the message text and the embedded display settings.
            alertCount += EmbeddedDataReader.ReadInt32(45020);
            NotificationHelper.Show(NotificationHelper.Build(EmbeddedStringReader.ReadString(144937), alertCount, EmbeddedDataReader.ReadInt32(45024), EmbeddedDataReader.ReadInt32(45028), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(45032), (eAlertPosition)EmbeddedDataReader.ReadInt32(45036)));
        }

        /// <summary>
        /// Ignores the event when nothing is selected or the focused control's text equals an
        /// embedded string. A serial that passes ValidateSerialNumber is linked to
        /// SelectedFirearmId and written back, and then both the grid and the combo box list are
        /// reloaded.
        /// </summary>
        private void AssignAvailableSerial(object sender, EventArgs e)
        {
            if (serialComboBox.SelectedItem == null || GetFocusedControlText() == EmbeddedStringReader.ReadString(145002))
            {
                return;
            }

            // List.Find returns null when nothing matches, and that result is passed unchanged to
            // ValidateSerialNumber.
            AvailableSN_Model serial = availableSerials.Find(MatchesSelectedSn);
            if (ValidateSerialNumber(serial))
            {
                CheckAvailableSerial(serial);
                serial.FirearmId = SelectedFirearmId;
                using (DataAccess database = new DataAccess())
                {
                    database.Update(serial);
                }
                LoadTempFirearmGrid();
                LoadAvailableSerials();
                return;
            }

            // On rejection, the combo box's Enabled state is set and its selection index reset,
            // focus returns to it, and Enabled is set again. All of these values come from
            // embedded data.
            serialComboBox.Enabled = EmbeddedDataReader.ReadInt32(45040) != 0;
            serialComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(45044);
            serialComboBox.Focus();
            serialComboBox.Enabled = EmbeddedDataReader.ReadInt32(45048) != 0;
        }

        private void LoadAvailableSerials()
        {
            // Showing all serials requires both the ShowAllSerials setting and printSwitch to be
            // on.
            bool showAll = Properties.Settings.Default.ShowAllSerials && printSwitch.Value;
            serialComboBox.Enabled = EmbeddedDataReader.ReadInt32(45060) != 0;
            using (DataAccess database = new DataAccess())
            {
                // availableSerials is replaced and bound to the combo box as the same list. That
                // way AssignAvailableSerial searches the entries the combo box shows.
                availableSerials = database.GetAvailableSerials(showAll);
                serialComboBox.DataSource = availableSerials;
            }
            serialComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(45064);
            serialComboBox.Enabled = EmbeddedDataReader.ReadInt32(45068) != 0;
        }
    }
}
