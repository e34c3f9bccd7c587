/*
 * Event handlers for a wizard form's record grids, search box, save confirmation and birth-state
 * combo. The grid handlers store the sending grid in the shared dataGrid field and read the
 * selected row's key cell into recordId. The search, save and validation calls then pass that
 * recordId on with database. The two grids are told apart by comparing the grid's Name with one
 * resource string. Navigation picks a wizard page from a pair chosen by cleanupRequired, and
 * saving resets recordId and reloads the grids through LoadGrids.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Both branches capture the selection first, then set the page index from a pair keyed on
        /// cleanupRequired and stop refreshTimer. The second branch also runs
        /// FieldValidator.Validate with the current recordId before navigating. Any exception is
        /// swallowed, so the steps after the throwing one are skipped, including the timer stop.
        /// </summary>
        void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid = sender as DataGridViewX;
            try
            {
                if (dataGrid.Name == StringResources.GetString(69436))
                {
                    CaptureGridSelection(dataGrid);
                    formWizard.SelectedPageIndex = cleanupRequired ? IntConstants.Get(29824) : IntConstants.Get(29820);
                    this.refreshTimer.Stop();
                }
                else
                {
                    CaptureGridSelection(dataGrid);
                    FieldValidator.Validate(database, recordId, StringResources.GetString(65823), IntConstants.Get(29828));
                    formWizard.SelectedPageIndex = cleanupRequired ? IntConstants.Get(29836) : IntConstants.Get(29832);
                    this.refreshTimer.Stop();
                }
            }
            catch { }

        }
        /// <summary>
        /// The row index comes from the selection collection at a fixed position, and a fixed cell
        /// of that row becomes recordId. Convert.ToInt32 turns a null cell into 0 and throws on
        /// non-numeric text. That exception is swallowed, leaving recordId at its previous value
        /// and the entryPage button state untouched.
        /// </summary>
        void HandleGridCellActivated(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid = sender as DataGridViewX;
            try
            {
                int rowIndex = dataGrid.SelectedRows[IntConstants.Get(29840)].Index;
                recordId = Convert.ToInt32(dataGrid.Rows[rowIndex].Cells[IntConstants.Get(29844)].Value);
                WizardButtonSetter.SetButtonState(entryPage, (eWizardButtonState)IntConstants.Get(29848));
            }
            catch { }
        }
        /// <summary>
        /// Only the mouse button equal to the configured constant is handled. If the hit test type
        /// matches, the handler stops the timer, clears the selection, applies ControlEnabler to
        /// the hit row, sets one visibility triple for the menu items and returns early. Any other
        /// hit type gets the second triple. This handler has no try/catch, so exceptions from the
        /// hit row or selection reach the caller.
        /// </summary>
        private void HandleGridContextMenu(object sender, MouseEventArgs e)
        {
            dataGrid = sender as DataGridViewX;

            if (dataGrid.Name == StringResources.GetString(69436))
            {
                if ((int)e.Button == IntConstants.Get(29852))
                {
                    DataGridView.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
                    if ((int)hit.Type == IntConstants.Get(29856))
                    {
                        this.refreshTimer.Stop();
                        dataGrid.ClearSelection();
                        ControlEnabler.SetEnabled(dataGrid.Rows[hit.RowIndex], IntConstants.Get(29860) != 0);

                        gridCopyMenuItem.Visible = IntConstants.Get(29864) != 0;
                        saveFormMenuItem.Visible = IntConstants.Get(29868) != 0;
                        checkMenuItem.Visible = IntConstants.Get(29872) != 0;
                        return;
                    }

                    gridCopyMenuItem.Visible = IntConstants.Get(29876) != 0;
                    saveFormMenuItem.Visible = IntConstants.Get(29880) != 0;
                    checkMenuItem.Visible = IntConstants.Get(29884) != 0;
                }
            }
            else
            {
                if ((int)e.Button == IntConstants.Get(29888))
                {
                    DataGridView.HitTestInfo htc = dataGrid.HitTest(e.X, e.Y);

                    if ((int)htc.Type == IntConstants.Get(29892))
                    {
                        this.refreshTimer.Stop();
                        dataGrid.ClearSelection();
                        ControlEnabler.SetEnabled(dataGrid.Rows[htc.RowIndex], IntConstants.Get(29896) != 0);

                        // recordId is read after ControlEnabler acts on the hit row, so it comes
                        // from whichever row is selected at that point rather than from an earlier
                        // click.
                        int rowIndex = dataGrid.SelectedRows[IntConstants.Get(29900)].Index;
                        recordId = Convert.ToInt32(dataGrid.Rows[rowIndex].Cells[IntConstants.Get(29904)].Value);

                        checkEditMenuItem.Visible = IntConstants.Get(29908) != 0;
                        checkDeleteMenuItem.Visible = IntConstants.Get(29912) != 0;
                        checkSaveMenuItem.Visible = IntConstants.Get(29916) != 0;
                        return;
                    }

                    checkEditMenuItem.Visible = IntConstants.Get(29920) != 0;
                    checkDeleteMenuItem.Visible = IntConstants.Get(29924) != 0;
                    checkSaveMenuItem.Visible = IntConstants.Get(29928) != 0;
                }
            }
        }

        /// <summary>
        /// Typed text goes to FieldValidator with one mode constant. An empty box sends a fixed
        /// resource string with a different mode instead. Either way the box is cleared, the grids
        /// reload and the wizard returns to entryPage.
        /// </summary>
        private void HandleSearchButtonClick(object sender, EventArgs e)
        {
            if (searchTextBox.Text != string.Empty)
            {
                FieldValidator.Validate(database, recordId, searchTextBox.Text, IntConstants.Get(29932));
            }
            else
            {
                FieldValidator.Validate(database, recordId, StringResources.GetString(69475), IntConstants.Get(29936));
            }

            searchTextBox.Text = string.Empty;
            LoadGrids();
            formWizard.SelectedPage = entryPage;
        }

        private void HandleConfirmSaveClick(object sender, EventArgs e)
        {
            // The dialog result is cast to int and compared with a constant, so only that one
            // button proceeds with the save.
            if ((int)MessageBox.Show(StringResources.GetString(69528),
            StringResources.GetString(33284), (MessageBoxButtons)IntConstants.Get(29940),
            (MessageBoxIcon)IntConstants.Get(29944), (MessageBoxDefaultButton)IntConstants.Get(29948)) == IntConstants.Get(29952))
            {
                RecordExistsChecker.Check(database, recordId);

                // alertCount grows on every confirmed save before it is passed to AlertFactory.
                // The message embeds recordId, so it must be built before recordId is reset below.
                alertCount += IntConstants.Get(29956);
                AlertShower.Show(AlertFactory.Create(
                    StringResources.GetString(69802) + recordId + StringResources.GetString(69827),
                    alertCount,
                    IntConstants.Get(29960), IntConstants.Get(29964),
                    (eDesktopAlertColor)IntConstants.Get(29968),
                    (eAlertPosition)IntConstants.Get(29972)));

                PageCleaner.Clean(sellerPage);
                PageCleaner.Clean(reviewPage);
                PageCleaner.Clean(summaryPage2);

                // The page is selected and recordId reset before LoadGrids, so the reload runs
                // with the reset id rather than the saved record's.
                formWizard.SelectedPageIndex = IntConstants.Get(29976);
                recordId = IntConstants.Get(29980);
                LoadGrids();
            }
        }

        /// <summary>
        /// The handler does nothing when the control is not placed on a form. It checks
        /// birthStateCombo with ComboCompare. When the result equals the constant, text shorter
        /// than the length limit is reformatted through a template and checked again, while longer
        /// text is rejected at once.
        /// </summary>
        private void HandleNameComboValidated(object sender, EventArgs e)
        {
            if (this.FindForm() == null)
            {
                return;
            }

            try
            {
                string stateText = birthStateCombo.Text;
                if (ComboCompare.Compare(birthStateCombo, stateText) == IntConstants.Get(29984))
                {
                    if (birthStateCombo.Text.Length < IntConstants.Get(29988))
                    {
                        birthStateCombo.Text = Formatter.Format(StringResources.GetString(29814), birthStateCombo.Text);
                        stateText = birthStateCombo.Text;
                        if (ComboCompare.Compare(birthStateCombo, stateText) == IntConstants.Get(29992))
                        {
                            // Reformatting did not help, so the user is told, and the combo is
                            // refreshed and then cleared, in that order.
                            MessageBox.Show(StringResources.GetString(69886) + stateText + StringResources.GetString(69899),
                                StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(29996),
                                (MessageBoxIcon)IntConstants.Get(30000), (MessageBoxDefaultButton)IntConstants.Get(30004));
                            ComboHasSelection.Refresh(birthStateCombo);
                            birthStateCombo.SelectedIndex = IntConstants.Get(30008);
                            birthStateCombo.Text = "";
                        }
                    }
                    else
                    {
                        // On this path the combo is cleared before ComboHasSelection.Refresh runs,
                        // the reverse of the short-text branch.
                        MessageBox.Show(StringResources.GetString(69886) + stateText + StringResources.GetString(69899),
                            StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(30012),
                            (MessageBoxIcon)IntConstants.Get(30016), (MessageBoxDefaultButton)IntConstants.Get(30020));
                        birthStateCombo.SelectedIndex = IntConstants.Get(30024);
                        birthStateCombo.Text = "";
                        ComboHasSelection.Refresh(birthStateCombo);
                    }
                }
            }
            catch
            {
                // Any failure during the check leaves the combo reset to a fixed index with empty
                // text, without a message.
                birthStateCombo.SelectedIndex = IntConstants.Get(30028);
                birthStateCombo.Text = "";
            }
        }
    }
}
