using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.UserElevation
{
    /// <summary>
    /// Shown when the database server cannot be reached and the user has no administrator rights: offers to start the program again as administrator, so it can start the SQL Server service.
    /// </summary>
    public class Elevation : Form
    {
        private Label labelMessage;
        private Button buttonRunAsAdministrator;
        private Button buttonCancel;

        public Elevation()
            : this("The database server could not be reached. Starting the SQL Server service needs administrator rights. Start the program again as administrator?",
                   "Administrator rights needed")
        {
        }

        /// <summary>The same offer with another reason and title (UAC).</summary>
        protected Elevation(string message, string title)
        {
            InitializeComponent();
            labelMessage.Text = message;
            Text = title;
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            buttonRunAsAdministrator = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 12);
            labelMessage.Size = new Size(396, 72);
            buttonRunAsAdministrator.Location = new Point(172, 92);
            buttonRunAsAdministrator.Size = new Size(150, 26);
            buttonRunAsAdministrator.Text = "Run as Administrator";
            buttonRunAsAdministrator.Click += new EventHandler(buttonRunAsAdministrator_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(328, 92);
            buttonCancel.Size = new Size(80, 26);
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonRunAsAdministrator;
            CancelButton = buttonCancel;
            ClientSize = new Size(420, 130);
            Controls.Add(labelMessage);
            Controls.Add(buttonRunAsAdministrator);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        /// <summary>Starts the program again with administrator rights and closes this dialog.</summary>
        private void buttonRunAsAdministrator_Click(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo(Application.ExecutablePath);
            info.UseShellExecute = true;
            info.Verb = "runas";
            info.WorkingDirectory = Application.StartupPath;
            try
            {
                Process.Start(info);
                DialogResult = DialogResult.OK;
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
