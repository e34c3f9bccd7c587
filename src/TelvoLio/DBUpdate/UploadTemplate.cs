using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.DBUpdate
{
    /// <summary>
    /// Stores a form template file in the TEMPLATES table under the form's name, where
    /// DBConnect.GetTemplate reads it; an existing template of that form is replaced.
    /// </summary>
    public class UploadTemplate : OfficeForm
    {
        private Label labelForm;
        private TextBox textForm;
        private Label labelFile;
        private TextBox textFile;
        private Button buttonBrowse;
        private Button buttonUpload;

        public UploadTemplate()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                textFile.Text = dialog.FileName;
                if (textForm.Text.Length == 0)
                    textForm.Text = Path.GetFileNameWithoutExtension(dialog.FileName);
            }
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            string form = textForm.Text.Trim();
            if (form.Length == 0 || !File.Exists(textFile.Text))
            {
                MessageBox.Show(this, "Choose a template file and the name of its form.", Text);
                return;
            }
            byte[] template = File.ReadAllBytes(textFile.Text);
            using (DBConnect database = new DBConnect())
            using (SqlConnection connection = new SqlConnection(database.connectionString))
            {
                connection.Open();
                SqlCommand update = new SqlCommand("UPDATE TEMPLATES SET TEMPLATE = @TEMPLATE WHERE FORM = @FORM", connection);
                update.Parameters.AddWithValue("@FORM", form);
                update.Parameters.AddWithValue("@TEMPLATE", template);
                if (update.ExecuteNonQuery() == 0)
                {
                    SqlCommand insert = new SqlCommand("INSERT INTO TEMPLATES (FORM, TEMPLATE) VALUES (@FORM, @TEMPLATE)", connection);
                    insert.Parameters.AddWithValue("@FORM", form);
                    insert.Parameters.AddWithValue("@TEMPLATE", template);
                    insert.ExecuteNonQuery();
                }
            }
            MessageBox.Show(this, "The template of " + form + " has been stored.", Text);
        }

        private void InitializeComponent()
        {
            labelForm = new Label();
            textForm = new TextBox();
            labelFile = new Label();
            textFile = new TextBox();
            buttonBrowse = new Button();
            buttonUpload = new Button();
            SuspendLayout();
            labelForm.Location = new Point(8, 12);
            labelForm.AutoSize = true;
            labelForm.Text = "Form";
            textForm.Location = new Point(64, 8);
            textForm.Width = 200;
            labelFile.Location = new Point(8, 42);
            labelFile.AutoSize = true;
            labelFile.Text = "File";
            textFile.Location = new Point(64, 38);
            textFile.Width = 320;
            buttonBrowse.Location = new Point(390, 36);
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            buttonUpload.Location = new Point(390, 70);
            buttonUpload.Text = "Upload";
            buttonUpload.Click += new EventHandler(buttonUpload_Click);
            Controls.Add(labelForm);
            Controls.Add(textForm);
            Controls.Add(labelFile);
            Controls.Add(textFile);
            Controls.Add(buttonBrowse);
            Controls.Add(buttonUpload);
            ClientSize = new Size(476, 104);
            Name = "UploadTemplate";
            Text = "Upload Template";
            ResumeLayout(false);
        }
    }
}
