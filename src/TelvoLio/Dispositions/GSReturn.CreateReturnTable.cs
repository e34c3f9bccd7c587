/*
 * Builds a one-row table of strings from the form's current inputs, and frees the form's designer
 * components on disposal.
 */
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace TelvoLio.Dispositions
{
    public partial class GSReturn : UserControl
    {
        private DataTable CreateReturnTable()
        {
            DataTable dataTable = new DataTable();
            DataColumn item = dataTable.Columns.Add("Date", typeof(string));
            DataColumn item2 = dataTable.Columns.Add("GS_NO", typeof(string));
            DataColumn item3 = dataTable.Columns.Add("FRN", typeof(string));
            DataColumn item4 = dataTable.Columns.Add("NAMEDEALER", typeof(string));
            dataTable.Columns.Add("ADDRESS", typeof(string));
            DataColumn item6 = dataTable.Columns.Add("TELEPHONE", typeof(string));
            DataRow dataRow = dataTable.NewRow();
            // The "d" format is the current culture's short date pattern, so this text differs by
            // locale.
            dataRow["Date"] = this.dateInput.Value.ToString("d");
            dataRow["GS_NO"] = this.referenceBox.Text;
            dataRow["FRN"] = this.codeBox.Text;
            dataRow["NAMEDEALER"] = this.amountBox.Text;
            dataRow["ADDRESS"] = this.remarksBox.Text;
            dataRow["TELEPHONE"] = this.statusBox.Text;
            // NewRow only shapes a row to the schema; it belongs to the table once added.
            dataTable.Rows.Add(dataRow);
            return dataTable;
        }
		protected override void Dispose(bool disposing)
		{
			// Managed components are freed only on an explicit Dispose, not from a finalizer.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
