using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Scrap
{
    /// <summary>Settings a scrap form is opened with (none are set by its caller).</summary>
    internal class ScrapFormOptions
    {
    }

    /// <summary>
    /// The scrap records of one licence holder (the rows ScrapManager read with
    /// Constants.SP_GET_SCRAP_FORM). Opened in Constants.CREATE_NEW_SCRAP_FORM mode it also takes a
    /// new record: the serial number of a firearm on the book, the scrap date, quantity, reason and
    /// comments; Save writes the record (table scraps) and disposes of the firearm as scrapped.
    /// (Written from its caller, ScrapManager.)
    /// </summary>
    internal class ScrapForm : OfficeForm
    {
        private readonly string mode;
        private readonly DataTable records;
        private readonly int holderId;
        private readonly DataGridViewX recordsGrid;
        private readonly TextBoxX serialBox;
        private readonly DateTimeInput dateInput;
        private readonly NumericUpDown quantityInput;
        private readonly TextBoxX reasonBox;
        private readonly TextBoxX commentsBox;
        private readonly ButtonX saveButton;

        public ScrapForm(string mode, DataTable records, string title, ScrapFormOptions options)
        {
            this.mode = mode;
            this.records = records;
            holderId = records.Rows.Count > 0 && records.Columns.Contains("CJFLID") ? Convert.ToInt32(records.Rows[0]["CJFLID"]) : 0;
            recordsGrid = new DataGridViewX();
            serialBox = new TextBoxX();
            dateInput = new DateTimeInput();
            quantityInput = new NumericUpDown();
            reasonBox = new TextBoxX();
            commentsBox = new TextBoxX();
            saveButton = new ButtonX();
            SuspendLayout();
            recordsGrid.Location = new Point(8, 8);
            recordsGrid.Size = new Size(760, 260);
            recordsGrid.ReadOnly = true;
            recordsGrid.AllowUserToAddRows = false;
            recordsGrid.DataSource = records;
            Controls.Add(recordsGrid);
            bool creating = mode == Constants.CREATE_NEW_SCRAP_FORM;
            AddField("Serial number", serialBox, 8, 280);
            AddField("Date", dateInput, 200, 280);
            AddField("Quantity", quantityInput, 392, 280);
            AddField("Reason", reasonBox, 8, 330);
            AddField("Comments", commentsBox, 200, 330);
            dateInput.Value = DateTime.Today;
            quantityInput.Minimum = 1;
            quantityInput.Value = 1;
            saveButton.Text = "Save";
            saveButton.Location = new Point(692, 348);
            saveButton.Size = new Size(75, 23);
            saveButton.Click += new EventHandler(OnSaveClick);
            saveButton.Visible = creating;
            Controls.Add(saveButton);
            ClientSize = new Size(776, 380);
            StartPosition = FormStartPosition.CenterParent;
            Name = "ScrapForm";
            Text = string.IsNullOrEmpty(title) ? "Class 5 Scrap Form" : title;
            ResumeLayout(false);
        }

        private void AddField(string caption, Control input, int x, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(x, y);
            input.Location = new Point(x, y + 16);
            input.Size = new Size(180, 20);
            input.Enabled = mode == Constants.CREATE_NEW_SCRAP_FORM;
            Controls.Add(label);
            Controls.Add(input);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            using (DBConnect db = new DBConnect(Program.ConnectionString))
            {
                DataTable firearm = db.Select("SELECT id FROM dbo.[firearms] WHERE [serialnumber] = @para_string_1", 0, 0, serialBox.Text.Trim(), "", "", false);
                if (firearm.Rows.Count == 0)
                {
                    MessageBox.Show("No firearm with serial number " + serialBox.Text.Trim() + " is in the book.", Text);
                    return;
                }
                int firearmId = Convert.ToInt32(firearm.Rows[0]["id"]);
                string date = dateInput.Value.ToString("yyyy-MM-dd");
                db.Select("INSERT INTO dbo.[scraps] ([FID], [UID], [DispoDate], [Qty], [Location], [Reason], [Type], [Comments], [CJFLID]) VALUES (@para_int_1, @para_int_2, @para_string_1, 1, '', @para_string_2, 'Scrap', @para_string_3, " + holderId + ")",
                    firearmId, Program.UserId, date, reasonBox.Text.Trim(), commentsBox.Text.Trim(), false);
                db.Select("UPDATE dbo.[firearms] SET [dispositiondate] = @para_string_1, [dispositiontype] = 'Scrap', [user_id] = @para_int_2 WHERE [id] = @para_int_1",
                    firearmId, Program.UserId, date, "", "", false);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
