using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DYMO.Label.Framework;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Methods the assembly acquisition's own code calls that its files did not hold (written from
    /// those calls and the window's methods that nothing else calls).
    /// </summary>
    public partial class AcquireUC
    {
        /// <summary>The window's tables: the header record, the serial list, the entries and the links.</summary>
        private void LoadDTUC()
        {
            BindControls();
            AddColumns();
            LoadItemsTable();
            LoadEntriesTable();
        }

        /// <summary>The entries of this session and the number of the next one.</summary>
        private void LoadForm()
        {
            LoadAcquireTable();
            acquiredSummaryBox.Text = GetNextAssemblyNumber();
        }

        /// <summary>
        /// Shows the suppliers' rows in the supplier list: a vendor list binds no rows itself
        /// (ComboBoxFirearms.SetComboParameters), and the selection handlers read them from its DataSource.
        /// </summary>
        private void LoadDataBindings()
        {
            comboFirearms.DataSource = comboFirearms.ComboDataDT;
        }

        /// <summary>
        /// With the label printer (BaseForm's DYMO argument), opens the asset label of the DYMO
        /// folder on the program's drive, as the interactive inventory opens it.
        /// </summary>
        private void InitializeLabelPrinter()
        {
            if (Globals.DYMO && Framework.GetPrinters().Any())
            {
                labelPreview = Framework.Open(Path.GetPathRoot(Application.StartupPath) + @"NFApp1.Dymo\Asset.label");
            }
        }

        /// <summary>The header record (AcquireDT).</summary>
        private DataTable GetAcquireDataTable()
        {
            return AcquireDT;
        }

        /// <summary>The header record of a window (AcquireDT).</summary>
        private DataTable GetAssemblyTable(AcquireUC window)
        {
            return window.AcquireDT;
        }

        /// <summary>Empties the header record's values, the opposite of LoadRecordIntoForm.</summary>
        private void ClearRecordDetails()
        {
            foreach (DataRow row in AcquireDT.Rows)
            {
                row.ItemArray = new object[AcquireDT.Columns.Count];
            }
        }

        /// <summary>
        /// The footer's switch, after a save: prints the header record's label, as many copies as the
        /// footer's number, on the first label printer (only when a label is loaded).
        /// </summary>
        private void AutoRenew()
        {
            IPrinter printer = Framework.GetPrinters().FirstOrDefault();
            if (labelPreview == null || printer == null || AcquireDT.Rows.Count == 0)
            {
                return;
            }
            FillLabelFromRow(AcquireDT.Rows[0]);
            for (int copy = 0; copy < quantityInput.Value; copy++)
            {
                labelPreview.Print(printer);
            }
        }

        /// <summary>The H key in a firearm list: the help of the window named.</summary>
        private void comboBox1_KeyDown(AcquireUC window, string topic)
        {
            helpButton_Click(topic);
        }

        /// <summary>Opens the help topic named.</summary>
        private void helpButton_Click(string topic)
        {
            HelpLauncher.Show(topic);
        }
    }
}
