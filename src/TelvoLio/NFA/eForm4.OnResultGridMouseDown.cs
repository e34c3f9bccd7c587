/*
 * Reloads the result grid for the user selected in the filter grid when the result grid is
 * clicked, falling back to a whole-request query when the first query finds no rows.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using System;
using System.IO.Compression;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    public partial class eForm4 : OfficeForm
    {
        private void OnResultGridMouseDown(object sender, MouseEventArgs e)
        {
            if (resultGrid.CurrentRow != null)
            {
                try
                {
                    // The user ID is read from the filter grid's current row, not from the clicked
                    // result grid.
                    string userID = filterGrid.Rows[filterGrid.CurrentRow.Index].Cells[Constants.Get(1796)].Value.ToString();
                    resultTable = DBService.GetRequest(database, userID);
                    // Only an empty first result triggers the broader lookup for the same user ID.
                    if (resultTable.Rows.Count == 0)
                    {
                        resultTable = DBService.ConsultWholeRequest(database, userID);
                    }
                    SingletonHolder0492.Invoke(resultTable, ResourceStrings.Get(7702));
                    resultGrid.SetDataGridSource(resultTable);
                    Marker003.Invoke(resultGrid);
                }
                catch
                {
                }
            }
        }
    }

}
