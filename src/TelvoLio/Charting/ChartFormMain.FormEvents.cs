/*
 * Handles the chart form's events. The export button suggests a file name and folder in the export
 * dialog and shows it. Painting counts the grid's data rows to set the status label and the export
 * button. Closing writes the visible columns and data rows as comma-separated lines to the
 * dialog's FileName.
 */
namespace TelvoLio.Charting
{
    #region usings

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using TelvoLio.Utility;
    using TelvoLio.WebHelp;

    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    #endregion usings

    public partial class ChartFormMain : OfficeForm
    {
        private void ExportButton_Click(object sender, EventArgs e)
        {
            // For example, product "A" and units "mm" give "A TheChart_mm.csv".
            exportDialog.FileName = _productName + " TheChart_" + _unitsName + ".csv";
            exportDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            DialogResult dr = exportDialog.ShowDialog();
        }

        private void ChartFormMain_PaintEvent(object sender, PaintEventArgs e)
        {
            try
            {
                GridPanel grid = columnGrid.PrimaryGrid;
                int nCount = 0;

                // Group rows are not counted. An element that is not a GridRow becomes null and
                // throws, which sends control to the catch block.
                foreach (GridElement ge in grid.Rows)
                {
                    if (!(ge as GridRow).IsGroupRow)
                    {
                        nCount += 1;
                    }
                }

                gridStatusLabel.Text = Localization.GetString("Charting", "ChartingDescriptionNumber", nCount);

                // Export stays disabled until at least one data row exists.
                btnExport.Enabled = nCount != 0;
            }
            catch
            {
                // On any failure the label drops the count and export is turned off.
                gridStatusLabel.Text = Localization.GetString("Charting", "ChartingDescription");
                btnExport.Enabled = false;
            }
        }

        private void ChartFormMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm hf = new HelpForm();
            // Reuses the first open form titled "Help" so repeated help requests don't open extra
            // windows.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Text == "Help")
                {
                    hf = fm as HelpForm;
                    break;
                }
            }

            hf.Text = "Help";
            // The help form opens maximized under this form's MDI parent.
            hf.MdiParent = MdiParent;
            hf.WindowState = FormWindowState.Maximized;
            hf.Show();
            hf.BringToFront();
        }

        private void ChartFormMain_FormClosing(object sender, CancelEventArgs e)
        {
            // The path comes from the export dialog, so it holds whatever name it had when the
            // form closes.
            using (StreamWriter sw = new StreamWriter(exportDialog.FileName))
            {
                GridPanel grid = columnGrid.PrimaryGrid;
                string line = "";

                foreach (GridColumn col in grid.Columns)
                {
                    if (col.Visible)
                    {
                        line += col.HeaderText + ",";
                    }
                }

                // Removes the trailing comma, so "A,B," becomes "A,B".
                line = line.Substring(0, line.Length - 1);

                sw.WriteLine(line);

                foreach (GridElement ge in grid.Rows)
                {
                    GridRow gr = (GridRow)ge;

                    line = "";

                    // Group rows are skipped, matching the count shown in the status label.
                    if (!gr.IsGroupRow)
                    {
                        foreach (GridCell cell in gr.Cells)
                        {
                            if (cell.Visible)
                            {
                                line += TelvoLio.Utility.Strings.CsvField(cell.Value) + ",";
                            }
                        }

                        line = line.Substring(0, line.Length - 1);

                        sw.WriteLine(line);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }

            base.Dispose(disposing);
        }
    }
}
