using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Core.Backups
{
    /// <summary>
    /// Restores the program's database (telvolio) from a backup file chosen by the user; the
    /// message passed in is shown above the choice.
    /// </summary>
    public class DBRestore : OfficeForm
    {
        public const string DatabaseName = "telvolio";

        private Label labelMessage;
        private TextBox textFile;
        private Button buttonBrowse;
        private Button buttonRestore;
        private Button buttonCancel;

        public DBRestore(string message)
        {
            InitializeComponent();
            labelMessage.Text = message;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Backups (*.bak)|*.bak|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textFile.Text = dialog.FileName;
            }
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            if (textFile.Text.Length == 0)
                return;
            if (MessageBox.Show(this, "The database " + DatabaseName + " will be replaced by the backup. Continue?", Text,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (DBConnect master = new DBConnect("master"))
                using (SqlConnection connection = new SqlConnection(master.connectionString))
                {
                    connection.Open();
                    SqlCommand restore = new SqlCommand("RESTORE DATABASE [" + DatabaseName + "] FROM DISK = @file WITH REPLACE", connection);
                    restore.CommandTimeout = 0;
                    restore.Parameters.AddWithValue("@file", textFile.Text);
                    restore.ExecuteNonQuery();
                }
                MessageBox.Show(this, "The database has been restored.", Text);
                DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            textFile = new TextBox();
            buttonBrowse = new Button();
            buttonRestore = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(8, 8);
            labelMessage.Size = new Size(460, 36);
            textFile.Location = new Point(8, 50);
            textFile.Width = 376;
            buttonBrowse.Location = new Point(390, 48);
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            buttonRestore.Location = new Point(310, 84);
            buttonRestore.Text = "Restore";
            buttonRestore.Click += new EventHandler(buttonRestore_Click);
            buttonCancel.Location = new Point(390, 84);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(labelMessage);
            Controls.Add(textFile);
            Controls.Add(buttonBrowse);
            Controls.Add(buttonRestore);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;
            ClientSize = new Size(476, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DBRestore";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Restore Database";
            ResumeLayout(false);
        }
    }
}
