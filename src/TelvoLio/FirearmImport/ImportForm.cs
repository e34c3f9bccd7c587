/*
 * Form handlers for loading firearm records into a grid. A mapping dialog supplies the table, and
 * each row gets a 1-based number with its manufacturer and model recased before the table is bound
 * to the grid. After each grid change, the import button is enabled from the result of the
 * ImportRecords(bool) overload. Other handlers show a shared help window and decide which file
 * extensions are accepted.
 */
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelvoLio.FirearmImport
{
    public partial class Import : OfficeForm
    {
        private void UpdateButtonState(object sender, EventArgs e)
        {
            importButton.Enabled = ImportRecords(false);
        }

        private void ReloadGrid(object sender, EventArgs e)
        {
            for (int i = 0; i < importGrid.Columns.Count; i++)
            {
                importGrid.Columns[i].ToolTipText = pathTextBox.Name;
            }
            pathTextBox.Text = string.Empty;
            importButton.Enabled = ImportRecords(false);
        }

        private void ImportRecords(object sender, EventArgs e)
        {
            importGrid.DataSource = null;
            using (MapImport import = new MapImport())
            {
                import.ShowDialog();
                if (import.importDT != null)
                {
                    if (import.importDT.Rows.Count > 0)
                    {
                        // Only a non-empty table replaces the current one; cancelling or mapping
                        // zero rows leaves the grid unbound.
                        firearmTable = import.importDT;
                        // The number column goes first, so it is the leftmost column in the grid.
                        firearmTable.Columns.Add("RowNumber", typeof(int)).SetOrdinal(0);
                        try
                        {
                            for (int r = 0; r < firearmTable.Rows.Count; r++)
                            {
                                try
                                {
                                    DataRow row = firearmTable.Rows[r];
                                    // The row number is set before recasing, so it is kept even if
                                    // recasing fails.
                                    row["RowNumber"] = r + 1;

                                    string manufacturer = row["Manufacturer"].ToString().Trim();
                                    // The trimmed value becomes first letter upper and the rest
                                    // lower, e.g. "  SMITH " gives "Smith". An empty value throws,
                                    // the catch skips Model, and the row keeps its raw text.
                                    row["Manufacturer"] = manufacturer.ToUpper().Substring(0, 1) + manufacturer.ToLower().Substring(1, manufacturer.Length - 1);

                                    string model = row["Model"].ToString().Trim();
                                    row["Model"] = model.ToUpper().Substring(0, 1) + model.ToLower().Substring(1, model.Length - 1);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        importGrid.DataSource = firearmTable;
                        importButton.Enabled = ImportRecords(false);
                    }
                }
            }
        }

        private void ShowHelpForm(object sender, HelpEventArgs hlpevent)
        {
            WebHelp.HelpForm fHelp = new WebHelp.HelpForm();

            // An open help window is reused when one has this Name; otherwise the new instance is
            // shown.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "TelvoLio.WebHelp.HelpForm")
                {
                    fHelp = f as WebHelp.HelpForm;
                    break;
                }
            }

            fHelp.TocFile = @"Tools\Help.chm::/index.HTML";
            fHelp.Show();
            fHelp.WindowState = FormWindowState.Normal;
            fHelp.BringToFront();
            bool b = fHelp.Focus();
            fHelp.Activate();
        }

        private bool IsSupportedExtension(string extension)
        {
            if (ExcelHelper.IsExcelInstalled())
            {
                // Matching is case-sensitive and needs the leading dot, so ".csv" passes but
                // ".CSV" and "csv" fail. Excel formats are allowed only when Excel is installed.
                return new Regex(@"^\.(xls|xlsx|csv|txt)$").Match(extension).Success;
            }
            return new Regex(@"^\.(csv|txt)$").Match(extension).Success;
        }
    }
}
