using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Dapper;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// The "new venue" dialog the 4473 windows open from their venue (event) combo: it takes the event's
    /// name and address, stores it as a new row of the Event table and hands the name back in newVenue, so
    /// the caller can select it once the combo is reloaded. Opened at FormPoint (the combo's corner).
    /// Written from its callers (Manual4473.RecalculateDateRange, F4473Seller.HandleComboSelectionChanged); the original layout is not shipped.
    /// </summary>
    public class EventDialog : Form
    {
        private readonly TextBox nameBox = new TextBox();
        private readonly TextBox descriptionBox = new TextBox();
        private readonly TextBox street1Box = new TextBox();
        private readonly TextBox street2Box = new TextBox();
        private readonly TextBox cityBox = new TextBox();
        private readonly TextBox stateBox = new TextBox();
        private readonly TextBox zipBox = new TextBox();
        private readonly Button saveButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>Screen point the dialog opens at.</summary>
        public Point FormPoint;

        /// <summary>Name of the window that opened the dialog.</summary>
        public string myParent;

        /// <summary>Name of the venue saved; empty when the dialog was cancelled.</summary>
        public string newVenue = string.Empty;

        public EventDialog()
        {
            Text = "New Venue";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.ColumnCount = 2;
            layout.AutoSize = true;
            layout.Dock = DockStyle.Fill;
            AddRow(layout, "Name", nameBox);
            AddRow(layout, "Description", descriptionBox);
            AddRow(layout, "Street", street1Box);
            AddRow(layout, "Street 2", street2Box);
            AddRow(layout, "City", cityBox);
            AddRow(layout, "State", stateBox);
            AddRow(layout, "Zip", zipBox);

            saveButton.Text = "Save";
            saveButton.Click += SaveClick;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(cancelButton);
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);

            Controls.Add(layout);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            Load += (sender, e) => Location = FormPoint;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, TextBox box)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            box.Width = 240;
            layout.Controls.Add(label);
            layout.Controls.Add(box);
        }

        private void SaveClick(object sender, EventArgs e)
        {
            string name = nameBox.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Enter the venue's name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nameBox.Focus();
                return;
            }

            using (DataAccess dataAccess = new DataAccess())
            using (IDbConnection connection = new SqlConnection(dataAccess.ConnectionString))
            {
                connection.Execute(
                    "INSERT INTO dbo.[Event] (eventname, eventdescription, eventstreet1, eventstreet2, eventcity, eventstate, eventzip) " +
                    "VALUES (@name, @description, @street1, @street2, @city, @state, @zip)",
                    new
                    {
                        name = name,
                        description = descriptionBox.Text.Trim(),
                        street1 = street1Box.Text.Trim(),
                        street2 = street2Box.Text.Trim(),
                        city = cityBox.Text.Trim(),
                        state = stateBox.Text.Trim().ToUpper(),
                        zip = zipBox.Text.Trim()
                    });
            }

            newVenue = name;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
