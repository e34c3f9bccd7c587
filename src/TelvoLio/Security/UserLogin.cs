using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Security
{
    /// <summary>
    /// The sign-in dialog shown at start when the database asks for a login: it is given the last
    /// user's id and leaves the signed-in user's id in user_id (0 when no one signed in, and the
    /// main window then exits). How users and their passwords are stored is not in the project, so
    /// the sign-in itself is still to be written; until then no one can sign in here.
    /// </summary>
    public class UserLogin : OfficeForm
    {
        public int user_id;

        public UserLogin(string lastUserId)
        {
            SuspendLayout();
            ClientSize = new Size(360, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sign In";
            ResumeLayout(false);
        }
    }
}
