/*
 * Grid edits to consignment details are saved to the database right away, and group changes switch
 * the group buttons on or off. When a cell changes, the handler copies every cell of that grid row
 * into a new typed row in consignmentTable. It passes that row to
 * dbConnection.UpdateDistinctColumns, keyed on the detail number. It then calls
 * ReloadConsignments, which queries the table again and resets the group buttons.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.EllavanReports;
using TelvoLio.Dispositions;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager : OfficeForm
    {
        private void OnGridCellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            var gridRow = e.GridCell.GridRow;
            gridRow.RowDirty = true;
            // NewRow gives the row consignmentTable's schema, so each SetField finds its column by
            // the SGEnum member name, which is also the grid column's name.
            DataRow row = consignmentTable.NewRow();
            // Convert turns a null cell into 0 for numbers and into DateTime.MinValue for dates,
            // so an empty required cell is saved as that default.
            row.SetField(SGEnum.consdDetailNo.ToString(), Convert.ToInt32(gridRow.Cells[SGEnum.consdDetailNo.ToString()].Value));
            row.SetField(SGEnum.consdFAName.ToString(), Convert.ToInt32(gridRow.Cells[SGEnum.consdFAName.ToString()].Value));
            row.SetField(SGEnum.consdReceived.ToString(), Convert.ToDateTime(gridRow.Cells[SGEnum.consdReceived.ToString()].Value));
            row.SetField(SGEnum.consdMfr.ToString(), (string)gridRow.Cells[SGEnum.consdMfr.ToString()].Value);
            row.SetField(SGEnum.consdPD00.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdPD00.ToString()].Value));
            row.SetField(SGEnum.consdPD20.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdPD20.ToString()].Value));
            row.SetField(SGEnum.consdPD45.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdPD45.ToString()].Value));
            row.SetField(SGEnum.consdListAmt.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdListAmt.ToString()].Value));
            row.SetField(SGEnum.consdConsAmt.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdConsAmt.ToString()].Value));
            row.SetField(SGEnum.consdRetailAmt.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdRetailAmt.ToString()].Value));
            row.SetField(SGEnum.consdSoldAmt.ToString(), Convert.ToDouble(gridRow.Cells[SGEnum.consdSoldAmt.ToString()].Value));
            try
            {
                // The sold date is optional: a null or DBNull cell, or any value that fails to
                // convert, leaves the field unset.
                if (gridRow.Cells[SGEnum.consdSold.ToString()].Value != null)
                {
                    if (gridRow.Cells[SGEnum.consdSold.ToString()].Value != DBNull.Value)
                    {
                        row.SetField(SGEnum.consdSold.ToString(), Convert.ToDateTime(gridRow.Cells[SGEnum.consdSold.ToString()].Value));
                    }
                }
            }
            catch
            {
            }
            try
            {
                // The return-by date follows the same optional rule as the sold date.
                if (gridRow.Cells[SGEnum.consdReturnBy.ToString()].Value != null)
                {
                    if (gridRow.Cells[SGEnum.consdReturnBy.ToString()].Value != DBNull.Value)
                    {
                        row.SetField(SGEnum.consdReturnBy.ToString(), Convert.ToDateTime(gridRow.Cells[SGEnum.consdReturnBy.ToString()].Value));
                    }
                }
            }
            catch
            {
            }
            row.SetField(SGEnum.consdFFLDealerID.ToString(), Convert.ToInt32(gridRow.Cells[SGEnum.consdFFLDealerID.ToString()].Value));
            // Adding the row puts it in the Added state in consignmentTable before the database
            // update reads it.
            consignmentTable.Rows.Add(row);

            // update only the row changed in the database
            dbConnection.UpdateDistinctColumns(row, SGEnum.consdDetailNo.ToString());
            // Reloading replaces consignmentTable, including the row just added, with what the
            // database now returns.
            ReloadConsignments();
        }

        private void OnGridGroupChanged(object sender, GridGroupChangedEventArgs e)
        {
            // A group whose string form is empty counts as no grouping, so the buttons are
            // disabled.
            if (e.Group.ToString() != string.Empty)
            {
                setGroupButtons(true);
            }
            else
            {
                setGroupButtons(false);
            }

        }
        private void ReloadConsignments()
        {
            // consignmentTable is cleared and then replaced by the table Bind returns, so the name
            // is set on the new table.
            consignmentTable.Clear();
            string cmdText = "SELECT * FROM consignmentdetails";
            consignmentTable = dbConnection.Bind(cmdText, 0, 0, "", "", "", false);
            consignmentTable.TableName = "consignmentdetails";
            // The group buttons are turned off after every reload.
            setGroupButtons(false);
        }

    }
}
