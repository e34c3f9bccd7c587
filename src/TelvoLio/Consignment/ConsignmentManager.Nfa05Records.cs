/*
 * Collects NFA 05 report rows for the consignment grid and passes them to dataHelper as its data
 * source. When openedFromAcquire is set, each non-group row is queried with a final argument of 0.
 * Otherwise each primary-grid row is queried in turn: the first passes 1, and later rows are
 * accepted only while Utils.checkIsMultiple approves their manufacturer against the previous
 * row's. Results from all queried rows are merged into one table.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.NFA;
using TelvoLio.Seller;
using TelvoLio.Tools;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Consignment
{
    // Utils is the program's helper class (TelvoLio.Utility.Utils), not the namespace TelvoLio.Utils.
    using Utils = TelvoLio.Utility.Utils;

    public partial class ConsignmentManager : OfficeForm
    {

        private void LoadSelectedNfa05Records(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Every report query below uses the description of the primary FFL setting.
            string FFLID = EnumTools.GetDescription(Settings.IdvFFL.Primary);
            var result = new DataTable();
            if (openedFromAcquire)
            {
                // Group header rows are filtered out, so the cast to GridRow below only meets data
                // rows.
                foreach (var item in superGridControlConsignments.GetRows().Where(t => !t.IsGroup()))
                {
                    GridRow g = (GridRow)item;
                    result = BBReports_SP.NFA20_05Individual(dbConnection, FFLID,
                        int.Parse(g.GetValue("NFA05_Id").ToString()),
                        "", "", "", 0);
                    dt.Merge(result);


                }
                // AcceptChanges marks the merged rows as unchanged before they are bound.
                dt.AcceptChanges();
            }
            else
            {
                int colindex = 0;
                string selection = string.Empty;
                if (superGridControlConsignments.PrimaryGrid.Rows.Count > 0)
                {
                    foreach (GridRow g in superGridControlConsignments.PrimaryGrid.Rows)
                    {
                        // The first row has no earlier manufacturer to compare with, so it is
                        // taken without a check.
                        if (colindex == 0)
                        {
                            result = BBReports_SP.NFA20_05Individual(dbConnection, FFLID,
                                int.Parse(g.GetValue("NFA05_Id").ToString()),
                                "", "", "", 1);
                            dt.Merge(result);
                            // Each later row is checked against the row just before it, not the
                            // first. With rows A, B and C, C is compared with B.
                            selection = g.GetValue("Manufacturer").ToString();
                            colindex = colindex + 1;
                        }

                        else if (Utils.checkIsMultiple(selection, g.GetValue("Manufacturer").ToString()))
                        {
                            result = BBReports_SP.NFA20_05Individual(dbConnection, FFLID,
                                int.Parse(g.GetValue("NFA05_Id").ToString()),
                                "", "", "", 0);
                            dt.Merge(result);
                            selection = g.GetValue("Manufacturer").ToString();
                            colindex = colindex + 1;
                        }
                        else
                        {
                            // Returning here skips SetDataSource, so whatever the grid was bound
                            // to before stays bound.
                            DialogResult dr = MessageBox.Show("Multiple Selections made that are not compatible with Multiple NFA Option. Please try again.");
                            dt.Rows.Clear();
                            return;
                        }
                    }
                    dt.AcceptChanges();
                }
                else
                {
                    // This branch runs only when the primary grid has no rows, and falls back to
                    // the active row.
                    GridRow g = superGridControlConsignments.PrimaryGrid.ActiveRow;
                    if (g != null)
                        dt = BBReports_SP.NFA20_05Individual(dbConnection, FFLID,
                        int.Parse(g.GetValue("NFA05_Id").ToString()),
                        "", "", "", 0);
                    else
                    {
                        DialogResult dr = MessageBox.Show("No Record was Selected. Please choose a Selection and try again.");
                        return;
                    }
                }
                
            }
            // An empty result leaves the current data source unchanged.
            if (dt.Rows.Count > 0)
                dataHelper.SetDataSource(dt);
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
