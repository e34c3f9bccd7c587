/*
 * Builds a one-row table of strings from the control's current inputs, and frees the designer
 * components when the control is disposed.
 */
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions;

public partial class GunsmithReturn : UserControl
{
    private DataTable CreateRecordTable()
    {
        var dataTable = new DataTable();
        dataTable.Columns.Add("Part", typeof(string));
        dataTable.Columns.Add("Customer Serial", typeof(string));
        dataTable.Columns.Add("Gunsmith Serial", typeof(string));
        dataTable.Columns.Add("License", typeof(string));
        dataTable.Columns.Add("New Bin Location", typeof(string));
        dataTable.Columns.Add("Work Order Id", typeof(string));
        var row = dataTable.NewRow();
        // The Part cell holds the picked date as text with a two-digit month and day and a
        // four-digit year.
        row["Part"] = dateInput.Value.ToString("MM/dd/yyyy");
        row["Customer Serial"] = firstTextBox.Text;
        row["Gunsmith Serial"] = addressBox.Text;
        row["License"] = licenseBox.Text;
        row["New Bin Location"] = emailTextBox.Text;
        row["Work Order Id"] = fifthTextBox.Text;
        // Only one row is added, so each call returns a single record of the inputs at that
        // moment.
        dataTable.Rows.Add(row);
        return dataTable;
    }

    protected override void Dispose(bool disposing)
    {
        // Components are freed only on explicit disposal, while the base disposal runs in both
        // cases.
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }
}
