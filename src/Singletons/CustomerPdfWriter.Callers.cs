using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The members CustomerPdfWriter's callers call that its files lack (written from the callers: the lost and
    /// stolen window, the consignment manager and the firearm import), and OpenDocument, which its receipt writer
    /// calls, as the readable copy of the same class (PdfTableExporter) writes it.
    /// </summary>
    internal partial class CustomerPdfWriter
    {
        private readonly List<CTFirearm> firearms = new List<CTFirearm>();

        /// <summary>The table the writer's report reads (the consignment manager's current selection).</summary>
        public DataTable DataSource { get; private set; }

        /// <summary>The transfer firearms handed to the writer, in the order they came.</summary>
        public IList<CTFirearm> Firearms
        {
            get { return firearms; }
        }

        /// <summary>
        /// Copies the text of each control (and of the controls it holds) into the table column of the control's
        /// name, in every row of the table, so the table holds the values shown on screen.
        /// </summary>
        public void FillTable(Control.ControlCollection controls, DataTable table)
        {
            foreach (Control control in controls)
            {
                if (table.Columns.Contains(control.Name))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            row[control.Name] = control.Text.Length == 0 ? System.DBNull.Value : control.Text;
                        }
                    }
                }
                FillTable(control.Controls, table);
            }
        }

        public void SetDataSource(DataTable table)
        {
            DataSource = table;
        }

        public void AddFirearm(CTFirearm firearm)
        {
            firearms.Add(firearm);
        }

        /// <summary>Opens a saved file in the PDF viewer set for this machine, or with the system's handler when none is set.</summary>
        private void OpenDocument(string path)
        {
            string viewerPath;
            using (TelvoLio.DataAccess dataAccess = new TelvoLio.DataAccess())
            {
                viewerPath = dataAccess.GetMachineSetting(System.Environment.MachineName, "PdfViewer");
            }
            if (!string.IsNullOrEmpty(viewerPath))
            {
                Process.Start(viewerPath, "\"" + path + "\"");
            }
            else
            {
                Process.Start(path);
            }
        }
    }
}
