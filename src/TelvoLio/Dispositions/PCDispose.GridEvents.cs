/*
 * Handles grid and control events for the PCDispose disposition queue. Paging, filtering, sorting
 * and refresh all reset the status. Saving runs the selected row's stored command, removes that
 * row on success and shows a desktop alert. A right click selects the clicked row and shows the
 * context menu item only over a cell.
 */
#region

using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Utility;
using TelvoLio.Utility.Classes;

#endregion

namespace TelvoLio.Dispositions
{
    public partial class PCDispose : UserControl
    {
        #region *** Events ***

        private void OnPageSizeChanged(object sender, EventArgs e)
        {
            ResetStatus();
        }

        private void OnPageIndexChanged(object sender, EventArgs e)
        {
            ResetStatus();
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            ResetStatus();
        }

        private void OnSortChanged(object sender, EventArgs e)
        {
            ResetStatus();
        }

        private void OnGridRefresh(object sender, EventArgs e)
        {
            ResetStatus();
        }

        private void SaveAndNotify(object sender, EventArgs e)
        {
            try
            {
                // If no row is selected or a cell value is null, the exception is caught and
                // ignored, and the method still reloads below.
                var index = pagesGrid.SelectedRows[0].Index;
                var firearm = pagesGrid.Rows[index].Cells[1].Value.ToString();

                // A non-blank cell 2 means cell 3 holds a command to execute. A blank one only
                // clears the selection and reports removal from the queue.
                var x = pagesGrid.Rows[index].Cells[2].Value.ToString();
                if (!string.IsNullOrWhiteSpace(x))
                {
                    if (connection.Execute(Convert.ToString(pagesGrid.Rows[index].Cells[3].Value)))
                    {
                        // The grid row index is reused as the pageTable index. AcceptChanges
                        // commits the removal so the row is not kept as Deleted.
                        pageTable.Rows.RemoveAt(index);
                        pageTable.AcceptChanges();
                        pagesGrid.ClearSelection();
                        var newval = pageTable.Rows.Count;
                        countBox.Text = newval.ToString();
                        alertCounter += 1;
                        new ImageNotification(string.Concat(@"- Done! the firearm ", firearm, @" has been transferred to its correct disposition."),
                            alertCounter, 0, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                    }
                }
                else
                {
                    pagesGrid.ClearSelection();
                    alertCounter += 1;
                    new ImageNotification(@"- Firearm removed from queue.", alertCounter, 0, 0,
                        eDesktopAlertColor.Gray, eAlertPosition.BottomRight).Show();
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }

            // Runs after either branch and after any caught exception. Saving stays enabled only
            // while rows remain.
            LoadDispositions();
            saveButton.Enabled = pagesGrid.Rows.Count > 0;
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hti = pagesGrid.HitTest(e.X, e.Y);

                // A cell hit makes that row the only selection before the menu opens. Any other
                // hit hides the menu item.
                if (hti.Type == DataGridViewHitTestType.Cell)
                {
                    pagesGrid.ClearSelection();
                    pagesGrid.Rows[hti.RowIndex].Selected = true;
                    contextMenuItem.Visible = true;
                    return;
                }

                contextMenuItem.Visible = false;
            }
        }

        private void SyncComboBoxes(object sender, EventArgs e)
        {
            categoryBox.SelectedItemEx(notesBox.Text);
            categoryBox.SelectAllEx();
            statusBox.SelectedItemEx(notesBox.Text);
            statusBox.SelectAllEx();
        }

        #endregion

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();

            base.Dispose(disposing);
        }
    }
}
