using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// The wait mask a window shows over itself while it loads: a borderless, half-transparent
    /// window that covers the owner's client area and follows it until it is closed or disposed.
    /// </summary>
    public class FMask : Form
    {
        private readonly Form owner;

        public FMask(Form owner)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Gray;
            Opacity = 0.5;
            Cursor = Cursors.WaitCursor;
            Controls.Add(new Label
            {
                Text = "Please wait...",
                ForeColor = Color.White,
                AutoSize = false,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            owner.Move += (s, e) => Cover();
            owner.Resize += (s, e) => Cover();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Cover();
        }

        private void Cover()
        {
            if (IsDisposed || owner.IsDisposed)
            {
                return;
            }
            Bounds = owner.RectangleToScreen(owner.ClientRectangle);
        }
    }
}
