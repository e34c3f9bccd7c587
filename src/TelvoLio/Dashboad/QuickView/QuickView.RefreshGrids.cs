/*
 * Loads six dashboard grids, each from one call to connection.GetQuickViewData over the date range
 * in startDatePicker and endDatePicker. RefreshGrids builds an in-memory table of six rows, each
 * holding a label plus Schoolwide and HighRisk flag values. It walks that table in insertion
 * order, turns each row's flags into a filter string, and uses the label to pick the target grid
 * and the numeric arguments. A grid is passed to GridFormatter only when its load returns rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio;
namespace TelvoLio.Dashboad.QuickView
{
    public partial class QuickView : OfficeForm
    {
        private void RefreshGrids(string selectedCategory = "all")
        {
            string filter = string.Empty;
            // Any argument other than "all", including null, appends the literal text ALL District
            // to every filter, while the default "all" leaves the scope slot empty.
            string scope = (string.Equals(selectedCategory, "all") ? "" : "ALL District");
            DataTable table = new DataTable();
            DataColumn riskLevelColumn = table.Columns.Add("risk_level", typeof(string));
            DataColumn schoolWideColumn = table.Columns.Add("school_wide", typeof(string));
            DataColumn highRiskColumn = table.Columns.Add("high_risk", typeof(string));
            // The four facility rows all carry N/N, so their filters are identical and they differ
            // only in the fourth numeric argument passed below (3, 2, 1, 0).
            table.Rows.Add("Advanced/Professional Facility", "N", "N");
            table.Rows.Add("Intermediate Facility", "N", "N");
            table.Rows.Add("Basic-plus Facility", "N", "N");
            table.Rows.Add("Basic Facility", "N", "N");
            DataRowCollection criticalRows = table.Rows;
            // Critical is the only row with HighRisk Y, and Noncompliance is the only one with
            // Schoolwide Y.
            object[] criticalValues = new object[] { "Critical", "N", "Y" };
            DataRow criticalRow = criticalRows.Add(criticalValues);
            DataRowCollection noncomplianceRows = table.Rows;
            object[] noncomplianceValues = new object[] { "Noncompliance", "Y", "N" };
            DataRow noncomplianceRow = noncomplianceRows.Add(noncomplianceValues);
            // Commits the added rows so each has RowState Unchanged before the loop reads them.
            table.AcceptChanges();
            foreach (DataRow row in table.Rows)
            {                
                // For example, the Critical row with the default scope gives "Schoolwide = 'N' and
                // HighRisk = 'Y' ", whose trailing space comes from the empty {2} slot.
                filter = string.Format("Schoolwide = '{0}' and HighRisk = '{1}' {2}", Convert.ToString(row["school_wide"]), Convert.ToString(row["high_risk"]), scope);
                string riskLevel = Convert.ToString(row["risk_level"]);
                // Case labels must match the risk_level strings added above exactly, because a row
                // with no matching case leaves every grid untouched.
                switch (riskLevel)
                {
                    case "Advanced/Professional Facility":
                        pendingGrid.DataSource = connection.GetQuickViewData(
                            filter, 
                            6, 
                            3, 
                            startDatePicker.Value, 
                            endDatePicker.Value, 
                            "", 
                            false);
                        // GridFormatter runs only when the newly bound source yields at least one
                        // row.
                        if (pendingGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(pendingGrid), false);
                        break;
                    case "Intermediate Facility":
                        approvedGrid.DataSource = connection.GetQuickViewData(filter, 6, 2, startDatePicker.Value, endDatePicker.Value, "", false);
                        if (approvedGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(approvedGrid), false);
                        break;
                    case "Basic-plus Facility":
                        quaternaryGrid.DataSource = connection.GetQuickViewData(filter, 6, 1, startDatePicker.Value, endDatePicker.Value, "", false);
                        if (quaternaryGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(quaternaryGrid), false);
                        break;
                    case "Basic Facility":
                        reviewGrid.DataSource = connection.GetQuickViewData(filter, 6, 0, startDatePicker.Value, endDatePicker.Value, "", false);
                        if (reviewGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(reviewGrid), false);
                        break;
                    case "Critical":
                        // Critical and Noncompliance both pass 0 and 0 as the numeric arguments,
                        // so their results differ only through the filter flags.
                        closedGrid.DataSource = connection.GetQuickViewData(filter, 0, 0, startDatePicker.Value, endDatePicker.Value, "", false);
                        if (closedGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(closedGrid), false);
                        break;
                    case "Noncompliance":
                        overdueGrid.DataSource = connection.GetQuickViewData(filter, 0, 0, startDatePicker.Value, endDatePicker.Value, "", false);
                        if (overdueGrid.RowCount > 0)
                            GridFormatter.Format(GridFormatter.GetColumns(overdueGrid), false);
                        break;
                }                    
            }
        }
    }
}
