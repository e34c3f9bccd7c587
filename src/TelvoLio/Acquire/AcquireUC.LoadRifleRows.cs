/*
 * Scans the source rows for one vendor and, for each, appends a detail row to the calibers table,
 * and sometimes to the models table, linked by ParentDetailId to the source row's MasterDetailId.
 * The IsMultipleRifle flag on the new row is copied from an existing row whose serial begins with
 * the source serial, or else asked of the user in a modal dialog. After the scan, the calibers
 * table is handed to dbConnection.SqlUpdateDataTable when it holds rows, and is then emptied. The
 * models table keeps its added rows. SaveGridRows separately passes each grid row's Caliper text
 * to dataAccess.GetValue.
 */
#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using TelvoLio;
using Excel;
#endregion Using Directives

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        private void LoadRifleRows()
        {
            foreach (DataRow dr in sourceTable.Rows)
            {
                // Only rows whose VendorId text equals 33761 are processed; every other row adds
                // nothing.
                if (dr["VendorId"].ToString() == "33761")
                {
                    if (!string.IsNullOrEmpty(dr["SerialNumber"].ToString()))
                    {
                        // Prefix match: doubling single quotes keeps the serial inside the
                        // filter's string literal. For serial A1 the filter is like 'A1%', which
                        // also matches a stored A12. Rows added earlier in this loop are searched
                        // too, so a repeated serial reuses the earlier flag without a dialog.
                        DataRow[] drLoc = modelsTable.Select("[SerialNumber] like '" + dr["SerialNumber"].ToString().Replace("'", "''") + "%'");
                        DataRow[] drMod = calibersTable.Select("[SerialNumber] like '" + dr["SerialNumber"].ToString().Replace("'", "''") + "%'");
                        if (drLoc.Length > 0 || drMod.Length > 0)
                        {
                            // A models match takes priority over a calibers match; the cast needs
                            // IsMultipleRifle to hold a non-null bool.
                            bool multRifle = drLoc.Length > 0 ? (bool)drLoc[0]["IsMultipleRifle"] : (bool)drMod[0]["IsMultipleRifle"];
                            // Using the row count as the position makes InsertAt append at the
                            // end.
                            int rowPosition = calibersTable.Rows.Count;
                            DataRow dm = calibersTable.NewRow();
                            dm["MasterDetailId"] = 0;
                            dm["ParentDetailId"] = Convert.ToInt32(dr["MasterDetailId"]);
                            dm["SerialNumber"] = dr["SerialNumber"].ToString();
                            dm["IsMultipleRifle"] = multRifle;
                            calibersTable.Rows.InsertAt(dm, rowPosition);
                            // AcceptChanges sets the new row's state to Unchanged right after it
                            // is inserted.
                            calibersTable.AcceptChanges();
                        }
                        else
                        {
                            // With no match, the user decides, and the answer is stored in both
                            // tables so later serials with the same prefix find it.
                            bool multRifle = ShowMultipleRifleDialog(dr["ProductId"].ToString(), dr["Model"].ToString(), dr["Caliper"].ToString(), dr["Manufacturer"].ToString(), dr["SerialNumber"].ToString(), dr["Mfg_Status"].ToString());
                            int rowPosition = calibersTable.Rows.Count;
                            DataRow dm = calibersTable.NewRow();
                            dm["MasterDetailId"] = 0;
                            dm["ParentDetailId"] = Convert.ToInt32(dr["MasterDetailId"]);
                            dm["SerialNumber"] = dr["SerialNumber"].ToString();
                            dm["IsMultipleRifle"] = multRifle;
                            calibersTable.Rows.InsertAt(dm, rowPosition);
                            calibersTable.AcceptChanges();
                            DataRow dl = modelsTable.NewRow();
                            int j = modelsTable.Rows.Count;
                            dl["MasterDetailId"] = 0;
                            dl["ParentDetailId"] = Convert.ToInt32(dr["MasterDetailId"]);
                            dl["SerialNumber"] = dr["SerialNumber"].ToString();
                            dl["IsMultipleRifle"] = multRifle;
                            modelsTable.Rows.InsertAt(dl, j);
                            modelsTable.AcceptChanges();
                        }

                    }
                    else
                    {
                        // A blank serial skips the lookup and always asks the user; both new rows
                        // get an empty serial.
                        bool multRifle = ShowMultipleRifleDialog(dr["ProductId"].ToString(), dr["Model"].ToString(), dr["Caliper"].ToString(), dr["Manufacturer"].ToString(), dr["SerialNumber"].ToString(), dr["Mfg_Status"].ToString());
                        int i = calibersTable.Rows.Count;
                        DataRow dm = calibersTable.NewRow();
                        dm["MasterDetailId"] = 0;
                        dm["ParentDetailId"] = Convert.ToInt32(dr["MasterDetailId"]);
                        dm["SerialNumber"] = string.Empty;
                        dm["IsMultipleRifle"] = multRifle;
                        calibersTable.Rows.InsertAt(dm, i);
                        calibersTable.AcceptChanges();
                        DataRow dl = modelsTable.NewRow();
                        int j = modelsTable.Rows.Count;
                        dl["MasterDetailId"] = 0;
                        dl["ParentDetailId"] = Convert.ToInt32(dr["MasterDetailId"]);
                        dl["SerialNumber"] = string.Empty;
                        dl["IsMultipleRifle"] = multRifle;
                        modelsTable.Rows.InsertAt(dl, j);
                        modelsTable.AcceptChanges();
                    }
                }
            }

            // The update call is skipped when the table is empty.
            if (calibersTable.Rows.Count > 0)
            {
                dbConnection.SqlUpdateDataTable(calibersTable, true);
            }
            // The calibers table is emptied so the next call starts with no caliber rows, while
            // modelsTable keeps the rows added here.
            calibersTable.Rows.Clear();
        }
        private bool ShowMultipleRifleDialog(string Manufacturer, string Model, string Caliper, string Mfg_Source, string Mfg_SN, string Mfg_Rec_Type)
        {
            MultipleRifleDialog ditem = new MultipleRifleDialog(Manufacturer, Model, Caliper, Mfg_Source, Mfg_SN, Mfg_Rec_Type);
            try
            {
                // The dialog result is not used; the flag is read from the dialog's
                // isMultipleRifle field however the dialog was closed.
                DialogResult dr = ditem.ShowDialog();
                return ditem.isMultipleRifle;
            }
            finally
            {
                // The finally block disposes the dialog even if ShowDialog throws.
                if (ditem != null)
                    ditem.Dispose();
            }
        }
        private void SaveGridRows()
        {
            for (int i = 0; i < firearmsGrid.Rows.Count; i += 1)
            {
                try
                {
                    // Any exception for a row, including one from a null Caliper value, is caught,
                    // and the loop moves on to the next row.
                    dataAccess.GetValue(firearmsGrid.Rows[i].Cells["Caliper"].Value.ToString(), acquireId);
                }
                catch { }
            }
        }
    }
}
