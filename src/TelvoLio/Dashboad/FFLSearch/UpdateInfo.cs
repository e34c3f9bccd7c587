using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// The dialog the FFL search window opens for the dealer's own licence row: it lists the row's fields
    /// and values; Accepted tells whether the user confirmed them (the search window then reloads).
    /// </summary>
    public class UpdateInfo : OfficeForm
    {
        private readonly DataGridView fieldsGrid;
        private readonly Button acceptButton;
        private readonly Button cancelButton;

        public UpdateInfo(DataRow row)
        {
            fieldsGrid = new DataGridView();
            acceptButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            fieldsGrid.Dock = DockStyle.Fill;
            fieldsGrid.ReadOnly = true;
            fieldsGrid.AllowUserToAddRows = false;
            fieldsGrid.AllowUserToDeleteRows = false;
            fieldsGrid.RowHeadersVisible = false;
            fieldsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            fieldsGrid.Columns.Add("Field", "Field");
            fieldsGrid.Columns.Add("Value", "Value");
            foreach (DataColumn column in row.Table.Columns)
            {
                fieldsGrid.Rows.Add(column.ColumnName, Convert.ToString(row[column]));
            }
            acceptButton.Text = "Accept";
            acceptButton.DialogResult = DialogResult.OK;
            acceptButton.Click += (s, e) => Accepted = true;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(acceptButton);
            AcceptButton = acceptButton;
            CancelButton = cancelButton;
            ClientSize = new Size(480, 420);
            Controls.Add(fieldsGrid);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Licence information";
            ResumeLayout(false);
        }

        public bool Accepted { get; private set; }
    }
}
