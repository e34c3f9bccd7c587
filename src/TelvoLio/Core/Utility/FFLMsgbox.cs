using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Core.Utility
{
    /// <summary>
    /// The program's message prompts: ResetMsgbox sets the window and logo they belong to; Pass
    /// asks for a password.
    /// </summary>
    public static class FFLMsgbox
    {
        private static Form owner;
        private static Image logo;

        public static void ResetMsgbox(Form ownerForm, Image ownerLogo)
        {
            owner = ownerForm;
            logo = ownerLogo;
        }

        /// <summary>Asks for a password; the typed text, or null when cancelled.</summary>
        public static string Pass(string prompt)
        {
            using (Form dialog = new Form())
            using (PictureBox picture = new PictureBox())
            using (Label label = new Label())
            using (TextBox password = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                picture.Image = logo;
                picture.Location = new Point(10, 10);
                picture.Size = new Size(32, 32);
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                label.Text = prompt;
                label.Location = new Point(52, 12);
                label.AutoSize = true;
                password.UseSystemPasswordChar = true;
                password.Location = new Point(52, 36);
                password.Width = 220;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(116, 68);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(197, 68);
                dialog.Text = prompt;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MaximizeBox = false;
                dialog.MinimizeBox = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(284, 102);
                dialog.Controls.AddRange(new Control[] { picture, label, password, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog(owner) == DialogResult.OK ? password.Text : null;
            }
        }
    }
}
