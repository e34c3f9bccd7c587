using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// The backup window opened when backups are enabled: backs the database up to a file chosen
    /// by the user, through RibbonFormMain.BackupDatabase.
    /// </summary>
    public class BackupService : OfficeForm
    {
        private Label labelInfo;
        private Button buttonBackup;

        public BackupService()
        {
            InitializeComponent();
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Backups (*.bak)|*.bak";
                dialog.FileName = "telvolio " + DateTime.Now.ToString("yyyy-MM-dd HHmm") + ".bak";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Cursor = Cursors.WaitCursor;
                bool done = TelvoLio.Core.UI.RibbonFormMain.BackupDatabase(dialog.FileName);
                Cursor = Cursors.Default;
                labelInfo.Text = done ? "Backup written to " + dialog.FileName : "The backup could not be written.";
            }
        }

        private void InitializeComponent()
        {
            labelInfo = new Label();
            buttonBackup = new Button();
            SuspendLayout();
            labelInfo.Location = new Point(8, 8);
            labelInfo.Size = new Size(460, 40);
            labelInfo.Text = "Back up the database to a file.";
            buttonBackup.Location = new Point(8, 56);
            buttonBackup.Width = 120;
            buttonBackup.Text = "Back Up Now...";
            buttonBackup.Click += new EventHandler(buttonBackup_Click);
            Controls.Add(labelInfo);
            Controls.Add(buttonBackup);
            ClientSize = new Size(476, 96);
            Name = "BackupService";
            Text = "Backup";
            ResumeLayout(false);
        }
    }
}
