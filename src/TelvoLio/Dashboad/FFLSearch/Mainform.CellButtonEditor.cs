/*
 * Provides the button editor for the licensee search grid, and acts on which column the clicked
 * button sits in. Column 0 runs license validation for that row, and column 1 hands the row's
 * website to the shell. Validation shows a SilentEZCheck dialog and, if the returned expiry date
 * is after the server time, passes the row's fields to the form's shared dbConnection. All row
 * values are read by column name.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.ATF;

namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform : OfficeForm
    {
        private sealed class CellButtonEditor : GridButtonXEditControl
        {
            public CellButtonEditor()
            {
                // The handler is attached once per editor instance, so each click on a button cell
                // comes through OnButtonClick.
                Click += OnButtonClick;
            }

            public override void InitializeContext(GridCell cell, CellVisualStyle style)
            {
                base.InitializeContext(cell, style);
                this.ColorTable = eButtonColor.OrangeWithBackground;
            }

            private void OnButtonClick(object sender, EventArgs e)
            {
                if (this.EditorCell.ColumnIndex == 0)
                {
                    // A row index of -1 has no data row to read, so those cells are ignored.
                    if (this.EditorCell.RowIndex != -1)
                    {
                        GridRow row = this.EditorCell.GridRow;
                        ValidateFflLicense(Convert.ToString(row.Cells["FFLNumber"].Value), row);
                    }
                }

                if (this.EditorCell.ColumnIndex == 1)
                {
                    if (this.EditorCell.RowIndex != -1)
                    {
                        GridRow row = this.EditorCell.GridRow;
                        string website = Convert.ToString(row.Cells["Website"].Value);
                        if (!string.IsNullOrEmpty(website))
                        {
                            Process.Start(new ProcessStartInfo(website.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || website.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? website : "http://" + website));
                            return;
                        }
                        // Reached only when the Website cell is null or empty.
                        MessageBox.Show("No website is listed for this licensee.", "Website", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            public void ValidateFflLicense(string fflNumber, GridRow row)
            {
                // When EZCheck cannot be used, the click does nothing.
                if (CommonObjects.CanUseEZCheck)
                {
                    using (var ffl = new SilentEZCheck(CommonObjects.IsLive))
                    {
                        ffl.FFLNumber = fflNumber;
                        // ShowDialog blocks until the dialog closes, so ExpDate is read only after
                        // the check has finished.
                        ffl.ShowDialog();

                        // Only licenses whose expiry date is after the server time are recorded.
                        if (ffl.ExpDate > CommonObjects.Server_Time)
                        {
                            string serviceRes = string.Empty;
                            if (!CommonObjects.IsLive)
                            {
                                // Outside live mode, only the first three dash-separated parts are
                                // kept. For example, "1-23-456-78-9A-12345" becomes "1-23-456".
                                // The number must contain at least two dashes.
                                var ll = Convert.ToString(row.Cells["FFLNumber"].Value).Split('-');
                                serviceRes = string.Concat(ll[0], "-", ll[1], "-", ll[2]);
                            }
                            else
                            {
                                serviceRes = Convert.ToString(row.Cells["FFLNumber"].Value);
                            }
                            Mainform.dbConnection.DoesFFLExist(Convert.ToString(row.Cells["LicenseName"].Value), Convert.ToString(row.Cells["BusinessName"].Value), "", Convert.ToString(row.Cells["LicPremStreet"].Value), Convert.ToString(row.Cells["LicPremCity"].Value), Convert.ToString(row.Cells["LicPremState"].Value), Convert.ToString(row.Cells["LicPremZIPCode"].Value), serviceRes, ffl.ExpDate, CommonObjects.Server_Time, Convert.ToInt32(FFLType.Local));
                        }
                    }
                }
            }
        }
    }
}
