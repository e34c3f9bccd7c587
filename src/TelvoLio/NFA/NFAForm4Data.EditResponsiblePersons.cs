/*
 * Handles responsible-person editing on the NFA data form, using shared state: the filter combo
 * box, the saved index in rowCount, resultTable and responsiblePersonsTable. Picking a
 * filter-combo entry other than index 0 opens an AddLeoInfo dialog for that row, then clears the
 * combo data and restores the index. Ticking the exclude box opens a ResponsiblePersonCount
 * dialog. That dialog's count builds responsiblePersonsTable: one row taken from resultTable, then
 * placeholder rows, bound to responsibleGrid. RebuildStagingRows later compacts that table from
 * the grid's selected rows, so it expects the table to have been built first.
 */
namespace TelvoLio.NFA
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    /// <summary>
    /// 依责任人细分数据表单
    /// </summary>
    public partial class NFAForm4Data : Office2007Form
    {
        /// <summary>
        /// Sizes columns by their DataFieldName, so "workposition" gets a width of 100 and
        /// "NFA负责人审核意见" gets 120; any other field keeps its width.
        /// </summary>
        private void OnColumnHeaderClicked(object sender, DataColumnEventArgs e)
        {
            DevComponents.AdvTree.ColumnHeader c = e.ColumnHeader;
            string headerName = c.DataFieldName;
            if (headerName == "责任人")
            {
                c.Width.Absolute = 60;
                return;
            }
            if (headerName == "responsiblePerson")
            {
                c.Width.Absolute = 80;
                return;
            }
            if (headerName == "workposition")
            {
                c.Width.Absolute = 100;
                return;
            }
            if (headerName == "合规审核意见")
            {
                c.Width.Absolute = 100;
                return;
            }
            if (headerName == "NFA负责人审核意见")
            {
                c.Width.Absolute = 120;
            }
        }

        private void OnSourceSelectionChanged(object sender, EventArgs e)
        {
            this.filterComboBox.Enabled = (this.filterComboBox.SelectedIndex == 0);

            // Saves the chosen index so it can be reapplied after ComboDataDT is cleared below.
            this.rowCount = this.filterComboBox.SelectedIndex;

            // Index 0 opens no dialog and leaves the combo enabled.
            if (this.filterComboBox.SelectedIndex == 0)
            {
                this.filterComboBox.Enabled = (this.filterComboBox.SelectedIndex == 0);
                return;
            }


            AddLeoInfo addLeoInfo = new AddLeoInfo();
            try
            {
                // The selected index is used directly as a row index into ComboDataDT;
                // Convert.ToInt32 throws if leo_id cannot be converted. The dialog result is
                // ignored.
                addLeoInfo.leo_id = Convert.ToInt32(
                        this.filterComboBox.ComboDataDT.Rows[this.filterComboBox.SelectedIndex]["leo_id"]
                    );
                addLeoInfo.leoname = this.filterComboBox.ComboDataDT.Rows[this.filterComboBox.SelectedIndex]["responsiblePerson"].ToString();
                addLeoInfo.leotitle = this.filterComboBox.ComboDataDT.Rows[this.filterComboBox.SelectedIndex]["workposition"].ToString();

                var r = addLeoInfo.ShowDialog();
            }
            finally
            {
                if (null != addLeoInfo)
                {
                    addLeoInfo.Dispose();
                }
            }

            // Clearing the table empties the combo's data before the saved index is reapplied.
            this.filterComboBox.ComboDataDT.Clear();

            this.filterComboBox.SelectedIndex = this.rowCount;

            // Enabled ends up true only if the selected index ends up as 0.
            this.filterComboBox.Enabled = (this.filterComboBox.SelectedIndex == 0);

        }

        private void OnIncludeCheckedChanged(object sender, EventArgs e)
        {
            // Checking runs the edit dialog before detailTextBox is enabled; unchecking only
            // disables it.
            if (this.excludeCheckBox.Checked)
            {
                EditResponsiblePersons();
                this.detailTextBox.Enabled = (this.excludeCheckBox.Checked);
                return;
            }
            this.detailTextBox.Enabled = (this.excludeCheckBox.Checked);
        }

        /// <summary>
        /// Cancelling the dialog returns from inside the try, so the dialog is still disposed, the
        /// table is left unchanged and the grid is not rebound.
        /// </summary>
        private void EditResponsiblePersons()
        {
            ResponsiblePersonCount responsiblePersonCount = new ResponsiblePersonCount();

            try
            {
                var r = responsiblePersonCount.ShowDialog();
                if ( r != DialogResult.OK ) {
                    return;
                }

                // 添加Leo起草风险表信息
                this.responsiblePersonsTable.Columns.Add ( "leoid" ,Type.GetType("System.String")   );
                this.responsiblePersonsTable.Columns.Add ( "leo" ,Type.GetType("System.String")   );
                this.responsiblePersonsTable.Columns.Add ( "leotitle" ,Type.GetType("System.String")   );

                // Row 0 always describes the first row of resultTable; placeholders follow it.
                DataRow dr = this.responsiblePersonsTable.NewRow ();
                dr[ "leoid" ] = this.resultTable.Rows[ 0 ][ "leo_id" ].ToString().Trim();
                dr[ "leo" ] = this.resultTable.Rows[ 0 ][ "responsiblePerson" ].ToString().Trim();

                // The department is appended in parentheses when present, so workposition
                // "Manager" with department "Sales" gives "Manager(Sales)".
                if ( string.IsNullOrEmpty ( this.resultTable.Rows[ 0 ][ "department" ].ToString().Trim() ) ) {
                    dr[ "leotitle" ] = this.resultTable.Rows[ 0 ][ "workposition" ].ToString().Trim();
                } else {
                    dr[ "leotitle" ] = string.Format( "{0}({1})" , this.resultTable.Rows[ 0 ][ "workposition" ].ToString().Trim() , this.resultTable.Rows[ 0 ][ "department" ].ToString().Trim() );
                }

                this.responsiblePersonsTable.Rows.Add ( dr );

                // Adds N placeholder rows named "用户1" to "用户N", with an empty id and title, where
                // N comes from the dialog's integer input. For example, 3 yields rows 1 to 3 after
                // row 0.
                for (int i = 1; i <= responsiblePersonCount.integerInputRPCount.Value; i += 1)
                {
                    DataRowCollection rowCollection = this.responsiblePersonsTable.Rows;

                    DataRow newDataRow = rowCollection.Add(new object[]
                    {
                        "用户"+i.ToString(),
                        string.Empty,
                        string.Empty
                    });
                }

                // Marks all rows unchanged so later edits start from a clean row state.
                this.responsiblePersonsTable.AcceptChanges();

                this.nameTextBox.Text = responsiblePersonCount.textBoxXTrustName.Text.Trim();

            }
            finally
            {
                if (null != responsiblePersonCount)
                {
                    responsiblePersonCount.Dispose();
                }
            }

            responsibleGrid.DataSource = this.responsiblePersonsTable;
        }

        /// <summary>
        /// Starting at index 1 keeps row 0 untouched. Each selected grid row other than grid row 0
        /// whose title is not empty overwrites the next table row, in selection-enumeration order.
        /// </summary>
        private void RebuildStagingRows()
        {
            int j = 1;

            IEnumerator enumerator = responsibleGrid.SelectedRows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataGridViewRow dr = (DataGridViewRow)enumerator.Current;
                    if (dr.Index != 0 && string.IsNullOrEmpty(dr.Cells["leotitle"].Value.ToString()) == false)
                    {
                        this.responsiblePersonsTable.Rows[j]["leoid"] = dr.Cells["leoid"].Value.ToString().Trim();
                        this.responsiblePersonsTable.Rows[j]["leo"] = dr.Cells["leo"].Value.ToString().Trim();
                        this.responsiblePersonsTable.Rows[j]["leotitle"] = dr.Cells["leotitle"].Value.ToString().Trim();
                        j += 1;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator when it supports IDisposable, as a foreach would.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // Rows beyond the last copied one lose their title, which marks them for removal.
            for (int k = j; k < this.responsiblePersonsTable.Rows.Count; k++)
            {
                this.responsiblePersonsTable.Rows[k]["leotitle"] = string.Empty;
            }

            this.responsiblePersonsTable.AcceptChanges();

            // Walks backwards so RemoveAt does not shift rows still to be checked, and stops
            // before index 0. For example, with 5 rows and 2 copied selections, rows 3 and 4 are
            // removed, leaving 3. A copied title that was only whitespace is trimmed to empty and
            // removed too.
            for (int index = this.responsiblePersonsTable.Rows.Count - 1; index >= 1; index--)
            {
                if (string.IsNullOrEmpty(this.responsiblePersonsTable.Rows[index]["leotitle"].ToString()))
                {
                    this.responsiblePersonsTable.Rows.RemoveAt(index);
                }
            }

            this.responsiblePersonsTable.AcceptChanges();
        }

        /// <summary>
        /// Disposes the designer components container only on explicit disposal, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        
    }
}
