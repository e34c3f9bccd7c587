// Stand-in for DevComponents DotNetBar (not served by any registry): message boxes, task dialogs, toasts, desktop alerts and notifications.
// Message boxes and task dialogs are real modal dialogs returning the user's answer; toasts and alerts are small windows that close themselves.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>The last argument names the buttons again in DotNetBar's own enumeration; when given, it is the one shown.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, eMessageBoxButtons dotNetBarButtons)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)(int)dotNetBarButtons, icon, defaultButton);
        }
    }

    /// <summary>The contents of a task dialog.</summary>
    public class TaskDialogInfo
    {
        public TaskDialogInfo() { }

        public TaskDialogInfo(string title, eTaskDialogIcon taskDialogIcon, string header, string text, eTaskDialogButton dialogButtons)
        {
            Title = title;
            TaskDialogIcon = taskDialogIcon;
            Header = header;
            Text = text;
            DialogButtons = dialogButtons;
        }

        public TaskDialogInfo(string title, eTaskDialogIcon taskDialogIcon, string header, string text, eTaskDialogButton dialogButtons, eTaskDialogBackgroundColor dialogColor)
            : this(title, taskDialogIcon, header, text, dialogButtons)
        {
            DialogColor = dialogColor;
        }

        public TaskDialogInfo(string title, eTaskDialogIcon taskDialogIcon, string header, string text, eTaskDialogButton dialogButtons,
            eTaskDialogBackgroundColor dialogColor, Command[] radioButtons, Command[] buttons, Command checkBoxCommand, string footerText, Image footerImage)
            : this(title, taskDialogIcon, header, text, dialogButtons)
        {
            DialogColor = dialogColor;
            RadioButtons = radioButtons;
            Buttons = buttons;
            CheckBoxCommand = checkBoxCommand;
            FooterText = footerText;
            FooterImage = footerImage;
        }

        public string Title { get; set; } = "";
        public string Header { get; set; } = "";
        public string Text { get; set; } = "";
        public eTaskDialogIcon TaskDialogIcon { get; set; }
        public eTaskDialogButton DialogButtons { get; set; } = eTaskDialogButton.Ok;
        public eTaskDialogBackgroundColor DialogColor { get; set; }
        public Command[] RadioButtons { get; set; }
        public Command[] Buttons { get; set; }
        public Command CheckBoxCommand { get; set; }
        public string FooterText { get; set; } = "";
        public Image FooterImage { get; set; }
        public bool TopMost { get; set; }

        /// <summary>Shows the dialog and returns the user's answer.</summary>
        public eTaskDialogResult ShowDialog()
        {
            return TaskDialog.Show(this);
        }
    }

    /// <summary>A modal dialog with a header, text, command buttons, an optional check box and the standard buttons.</summary>
    public static class TaskDialog
    {
        private static Form current;

        public static eTaskDialogResult Show(TaskDialogInfo info)
        {
            return Show(null, info);
        }

        public static eTaskDialogResult Show(IWin32Window owner, TaskDialogInfo info)
        {
            var result = eTaskDialogResult.None;
            using (var form = new Form())
            {
                form.Text = info.Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = owner == null;
                form.TopMost = info.TopMost;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12), WrapContents = false };
                form.Controls.Add(layout);
                if (!string.IsNullOrEmpty(info.Header))
                    layout.Controls.Add(new Label { Text = info.Header, AutoSize = true, MaximumSize = new Size(420, 0), Font = new Font(form.Font.FontFamily, form.Font.Size + 2, FontStyle.Bold) });
                if (!string.IsNullOrEmpty(info.Text))
                    layout.Controls.Add(new Label { Text = info.Text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 8, 3, 8) });

                int custom = 0;
                foreach (var cmds in new[] { info.RadioButtons, info.Buttons })
                {
                    if (cmds == null) continue;
                    foreach (var cmd in cmds)
                    {
                        if (cmd == null) continue;
                        var c = cmd;
                        var r = custom == 0 ? eTaskDialogResult.Custom1 : custom == 1 ? eTaskDialogResult.Custom2 : eTaskDialogResult.Custom3;
                        custom++;
                        var b = new Button { Text = c.Text, AutoSize = true, Image = c.Image, TextImageRelation = TextImageRelation.ImageBeforeText, Enabled = c.Enabled, MinimumSize = new Size(300, 0), TextAlign = ContentAlignment.MiddleLeft };
                        b.Click += (s, e) => { result = r; c.Execute(c); if (form.Visible) form.Close(); };
                        layout.Controls.Add(b);
                    }
                }

                if (info.CheckBoxCommand != null)
                {
                    var cbCmd = info.CheckBoxCommand;
                    var cb = new CheckBox { Text = cbCmd.Text, AutoSize = true };
                    cb.CheckedChanged += (s, e) => { cbCmd.Checked = cb.Checked; cbCmd.Execute(cb); };
                    layout.Controls.Add(cb);
                }

                var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom, MinimumSize = new Size(300, 0) };
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.Close, "Close", eTaskDialogResult.Close, r => result = r);
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.Cancel, "Cancel", eTaskDialogResult.Cancel, r => result = r);
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.Retry, "Retry", eTaskDialogResult.Retry, r => result = r);
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.No, "No", eTaskDialogResult.No, r => result = r);
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.Yes, "Yes", eTaskDialogResult.Yes, r => result = r);
                AddButton(form, buttons, info.DialogButtons, eTaskDialogButton.Ok, "OK", eTaskDialogResult.Ok, r => result = r);
                layout.Controls.Add(buttons);

                if (!string.IsNullOrEmpty(info.FooterText) || info.FooterImage != null)
                    layout.Controls.Add(new Label { Text = info.FooterText, Image = info.FooterImage, ImageAlign = ContentAlignment.MiddleLeft, AutoSize = true, MaximumSize = new Size(420, 0) });

                current = form;
                try
                {
                    if (owner != null) form.ShowDialog(owner); else form.ShowDialog();
                }
                finally
                {
                    current = null;
                }
            }
            return result;
        }

        private static void AddButton(Form form, FlowLayoutPanel panel, eTaskDialogButton wanted, eTaskDialogButton which, string text, eTaskDialogResult result, Action<eTaskDialogResult> set)
        {
            if ((wanted & which) == 0) return;
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => { set(result); form.Close(); };
            panel.Controls.Add(b);
            if (which == eTaskDialogButton.Cancel || which == eTaskDialogButton.Close || which == eTaskDialogButton.No) form.CancelButton = b;
            if (which == eTaskDialogButton.Ok || which == eTaskDialogButton.Yes) form.AcceptButton = b;
        }

        /// <summary>Closes the task dialog that is showing, with the given answer.</summary>
        public static void Close(eTaskDialogResult result)
        {
            if (current != null) current.Close();
        }
    }

    /// <summary>A small window showing a message over a control for a while, then closing itself.</summary>
    public static class ToastNotification
    {
        public static Color ToastBackColor { get; set; } = Color.FromArgb(64, 64, 64);
        public static Color ToastForeColor { get; set; } = Color.White;
        public static Color CustomGlowColor { get; set; } = Color.Empty;
        public static Font ToastFont { get; set; }

        public static void Show(Control parent, string message)
        {
            Show(parent, message, null, 3000, eToastPosition.BottomCenter);
        }

        public static void Show(Control parent, string message, int timeoutInterval)
        {
            Show(parent, message, null, timeoutInterval, eToastPosition.BottomCenter);
        }

        public static void Show(Control parent, string message, int timeoutInterval, eToastPosition position)
        {
            Show(parent, message, null, timeoutInterval, position);
        }

        /// <summary>Shows the toast with a border in the given glow colour (None: no border).</summary>
        public static void Show(Control parent, string message, Image image, int timeoutInterval, eToastGlowColor glowColor, eToastPosition position)
        {
            Color saved = CustomGlowColor;
            CustomGlowColor = glowColor == eToastGlowColor.None ? Color.Empty : Color.FromName(glowColor.ToString());
            try { Show(parent, message, image, timeoutInterval, position); }
            finally { CustomGlowColor = saved; }
        }

        public static void Show(Control parent, string message, Image image, int timeoutInterval, eToastPosition position)
        {
            var label = new Label
            {
                Text = message,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleCenter,
                AutoSize = true,
                Padding = new Padding(12, 8, 12, 8),
                BackColor = ToastBackColor,
                ForeColor = ToastForeColor,
                BorderStyle = CustomGlowColor.IsEmpty ? BorderStyle.None : BorderStyle.FixedSingle,
            };
            if (ToastFont != null) label.Font = ToastFont;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                BackColor = CustomGlowColor.IsEmpty ? ToastBackColor : CustomGlowColor,
                Padding = new Padding(CustomGlowColor.IsEmpty ? 0 : 2),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
            };
            form.Controls.Add(label);
            label.Click += (s, e) => form.Close();
            form.Load += (s, e) =>
            {
                Rectangle area = parent != null && parent.IsHandleCreated
                    ? parent.RectangleToScreen(parent.ClientRectangle)
                    : Screen.PrimaryScreen.WorkingArea;
                form.Location = Place(area, form.Size, position, 20);
            };
            var timer = new Timer { Interval = Math.Max(1, timeoutInterval) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            form.Show();
            timer.Start();
        }

        internal static Point Place(Rectangle area, Size size, eToastPosition position, int margin)
        {
            int x, y;
            switch (position)
            {
                case eToastPosition.TopLeft: case eToastPosition.MiddleLeft: case eToastPosition.BottomLeft: x = area.Left + margin; break;
                case eToastPosition.TopRight: case eToastPosition.MiddleRight: case eToastPosition.BottomRight: x = area.Right - size.Width - margin; break;
                default: x = area.Left + (area.Width - size.Width) / 2; break;
            }
            switch (position)
            {
                case eToastPosition.TopLeft: case eToastPosition.TopCenter: case eToastPosition.TopRight: y = area.Top + margin; break;
                case eToastPosition.BottomLeft: case eToastPosition.BottomCenter: case eToastPosition.BottomRight: y = area.Bottom - size.Height - margin; break;
                default: y = area.Top + (area.Height - size.Height) / 2; break;
            }
            return new Point(x, y);
        }
    }

    /// <summary>Shows a desktop alert: a small window in a corner of the screen that closes itself.</summary>
    public static class DesktopAlert
    {
        public static eAlertPosition AlertPosition { get; set; } = eAlertPosition.BottomRight;
        public static eDesktopAlertColor AlertColor { get; set; } = eDesktopAlertColor.Default;
        public static int AutoCloseTimeOut { get; set; } = 6;

        public static void Show(string text)
        {
            AlertPopup.Open(text, null, null, AutoCloseTimeOut, AlertColor, AlertPosition, Size.Empty, AlertButtons.None);
        }

        public static void Show(string text, eDesktopAlertColor color, eAlertPosition position)
        {
            AlertPopup.Open(text, null, null, AutoCloseTimeOut, color, position, Size.Empty, AlertButtons.None);
        }

        /// <summary>An alert showing for the given seconds.</summary>
        public static void Show(string text, long alertId, int autoCloseSeconds, eDesktopAlertColor color, eAlertPosition position)
        {
            AlertPopup.Open(text, null, null, autoCloseSeconds, color, position, Size.Empty, AlertButtons.None);
        }

        /// <summary>An alert with buttons; it stays until the user closes it.</summary>
        public static void Show(string text, long alertId, AlertButtons buttons, eDesktopAlertColor color, eAlertPosition position)
        {
            AlertPopup.Open(text, null, null, 0, color, position, Size.Empty, buttons);
        }

        /// <summary>An alert of the given width and height.</summary>
        public static void Show(string text, long alertId, int width, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            AlertPopup.Open(text, null, null, AutoCloseTimeOut, color, position, new Size(width, height), AlertButtons.None);
        }

        /// <summary>An alert of the given colour, shown for autoClose (seconds, or milliseconds when over 60) at the given height.</summary>
        public static void Show(string text, eDesktopAlertColor color, int autoClose, int height, eAlertPosition position)
        {
            AlertPopup.Open(text, null, null, autoClose, color, position, height > 0 ? new Size(320, height) : Size.Empty, AlertButtons.None);
        }

        /// <summary>An alert shown for the given seconds; clicking it calls alertClickAction with the alert's id.</summary>
        public static void Show(string text, eDesktopAlertColor color, eAlertPosition position, int autoCloseSeconds, long alertId, Action<long> alertClickAction)
        {
            var w = AlertPopup.Open(text, null, null, autoCloseSeconds, color, position, Size.Empty, AlertButtons.None);
            if (alertClickAction != null) w.Clicked += () => alertClickAction(alertId);
        }

        public static void ShowAlert(string text, long alertId, int width, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            Show(text, alertId, width, height, color, position);
        }

        /// <summary>An alert with a title line, a note and an image, showing for the given seconds.</summary>
        public static void Show(string text, string title, string note, Image image, int autoCloseSeconds, eDesktopAlertColor color, eAlertPosition position)
        {
            string body = string.IsNullOrEmpty(note) ? text : text + Environment.NewLine + note;
            AlertPopup.Open(body, title, image, autoCloseSeconds, color, position, Size.Empty, AlertButtons.None);
        }
    }

    /// <summary>The window behind desktop alerts and alert notifications.</summary>
    internal class AlertPopup : Form
    {
        private Timer timer;

        public static Color BackColorOf(eDesktopAlertColor color)
        {
            switch (color)
            {
                case eDesktopAlertColor.Blue: return Color.FromArgb(205, 225, 250);
                case eDesktopAlertColor.DarkBlue: return Color.FromArgb(30, 60, 120);
                case eDesktopAlertColor.Green: return Color.FromArgb(210, 240, 210);
                case eDesktopAlertColor.DarkGreen: return Color.FromArgb(30, 100, 40);
                case eDesktopAlertColor.Lime: return Color.FromArgb(220, 250, 180);
                case eDesktopAlertColor.Red: return Color.FromArgb(250, 205, 205);
                case eDesktopAlertColor.DarkRed: return Color.FromArgb(140, 20, 20);
                case eDesktopAlertColor.Orange: return Color.FromArgb(255, 225, 180);
                case eDesktopAlertColor.DarkOrange: return Color.FromArgb(200, 100, 20);
                case eDesktopAlertColor.Yellow: return Color.FromArgb(255, 250, 190);
                case eDesktopAlertColor.Magenta: return Color.FromArgb(245, 200, 240);
                case eDesktopAlertColor.Purple: return Color.FromArgb(225, 210, 245);
                case eDesktopAlertColor.Teal: return Color.FromArgb(190, 235, 235);
                case eDesktopAlertColor.Gray: return Color.FromArgb(225, 225, 225);
                case eDesktopAlertColor.Warning: return Color.FromArgb(255, 235, 160);
                case eDesktopAlertColor.White: return Color.White;
                default: return SystemColors.Info;
            }
        }

        private static bool IsDark(eDesktopAlertColor color)
        {
            return color == eDesktopAlertColor.DarkBlue || color == eDesktopAlertColor.DarkGreen || color == eDesktopAlertColor.DarkRed || color == eDesktopAlertColor.DarkOrange;
        }

        /// <summary>Opens an alert; autoCloseSeconds 0 keeps it until closed (values over 60 are taken as milliseconds).</summary>
        public event Action Clicked;

        public static AlertPopup Open(string text, string title, Image image, int autoCloseSeconds, eDesktopAlertColor color, eAlertPosition position, Size size, AlertButtons buttons)
        {
            var w = new AlertPopup();
            w.Build(text, title, image, color, size, buttons);
            w.Load += (s, e) => w.Location = PlaceOnScreen(w.Size, position);
            int ms = autoCloseSeconds > 60 ? autoCloseSeconds : autoCloseSeconds * 1000;
            if (ms > 0 && buttons == AlertButtons.None)
            {
                w.timer = new Timer { Interval = ms };
                w.timer.Tick += (s, e) => w.Close();
                w.timer.Start();
            }
            w.Show();
            return w;
        }

        private void Build(string text, string title, Image image, eDesktopAlertColor color, Size size, AlertButtons buttons)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Text = title ?? "";
            BackColor = BackColorOf(color);
            ForeColor = IsDark(color) ? Color.White : SystemColors.ControlText;
            if (size.Width > 0 && size.Height > 0) ClientSize = size; else ClientSize = new Size(320, 110);

            var label = new Label { Dock = DockStyle.Fill, Text = text ?? "", Image = image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(8) };
            label.Click += (s, e) => { Clicked?.Invoke(); Close(); };
            Controls.Add(label);
            if (buttons != AlertButtons.None)
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                if (buttons == AlertButtons.OKCancel || buttons == AlertButtons.YesNo)
                {
                    var second = new Button { Text = buttons == AlertButtons.YesNo ? "No" : "Cancel", AutoSize = true, ForeColor = SystemColors.ControlText };
                    second.Click += (s, e) => Close();
                    panel.Controls.Add(second);
                }
                var ok = new Button { Text = buttons == AlertButtons.YesNo ? "Yes" : "OK", AutoSize = true, ForeColor = SystemColors.ControlText };
                ok.Click += (s, e) => Close();
                panel.Controls.Add(ok);
                Controls.Add(panel);
            }
        }

        private static Point PlaceOnScreen(Size size, eAlertPosition position)
        {
            var area = Screen.PrimaryScreen.WorkingArea;
            const int m = 8;
            switch (position)
            {
                case eAlertPosition.TopLeft: return new Point(area.Left + m, area.Top + m);
                case eAlertPosition.Top: return new Point(area.Left + (area.Width - size.Width) / 2, area.Top + m);
                case eAlertPosition.TopRight: return new Point(area.Right - size.Width - m, area.Top + m);
                case eAlertPosition.Right: return new Point(area.Right - size.Width - m, area.Top + (area.Height - size.Height) / 2);
                case eAlertPosition.Left: return new Point(area.Left + m, area.Top + (area.Height - size.Height) / 2);
                case eAlertPosition.Center: return new Point(area.Left + (area.Width - size.Width) / 2, area.Top + (area.Height - size.Height) / 2);
                case eAlertPosition.BottomMiddle: return new Point(area.Left + (area.Width - size.Width) / 2, area.Bottom - size.Height - m);
                case eAlertPosition.BottomLeft: return new Point(area.Left + m, area.Bottom - size.Height - m);
                default: return new Point(area.Right - size.Width - m, area.Bottom - size.Height - m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && timer != null) timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (timer != null) timer.Stop();
        }
    }

    /// <summary>A balloon-style alert: text shown for a while in a corner of the screen.</summary>
    public class BalloonTip : System.ComponentModel.Component
    {
        private readonly string text;
        private readonly int seconds;
        private readonly eDesktopAlertColor color;
        private readonly eAlertPosition position;

        public BalloonTip() { }

        public BalloonTip(string text, long alertId, int autoCloseSeconds, int unused, eDesktopAlertColor color, eAlertPosition position)
        {
            this.text = text;
            seconds = autoCloseSeconds;
            this.color = color;
            this.position = position;
        }

        public void Show()
        {
            AlertPopup.Open(text, null, null, seconds, color, position, Size.Empty, AlertButtons.None);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>An alert notification: text shown in a corner of the screen for a while.</summary>
    public class AlertNotification
    {
        private readonly string text;
        private readonly int autoClose;
        private readonly eDesktopAlertColor color;
        private readonly eAlertPosition position;

        /// <summary>autoClose is in seconds (values over 60 are taken as milliseconds); the fourth number is not used by the stand-in.</summary>
        public AlertNotification(string text, long alertId, int autoClose, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            this.text = text;
            this.autoClose = autoClose;
            this.color = color;
            this.position = position;
        }

        public static AlertNotification Create(string text, long alertId, int autoClose, int height, eDesktopAlertColor color, eAlertPosition position)
        {
            return new AlertNotification(text, alertId, autoClose, height, color, position);
        }

        /// <summary>Shows an alert; a null duration or height takes the default.</summary>
        public static void Show(string text, long alertId, int? autoClose, int? height, eDesktopAlertColor color, eAlertPosition position)
        {
            new AlertNotification(text, alertId, autoClose ?? DesktopAlert.AutoCloseTimeOut, height ?? 0, color, position).Show();
        }

        public void Show()
        {
            AlertPopup.Open(text, null, null, autoClose, color, position, Size.Empty, AlertButtons.None);
        }
    }
}

namespace DevComponents.DotNetBar.Notifications
{
    /// <summary>A toast: text shown in a corner of the screen for a while.</summary>
    public class Toast
    {
        private readonly string text;
        private readonly int autoClose;
        private readonly DevComponents.DotNetBar.Controls.eDesktopAlertColor color;
        private readonly DevComponents.DotNetBar.Controls.eAlertPosition position;

        /// <summary>autoClose is in seconds (values over 60 are taken as milliseconds); the fourth number is not used by the stand-in.</summary>
        public Toast(string text, long alertId, int autoClose, int height, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
        {
            this.text = text;
            this.autoClose = autoClose;
            this.color = color;
            this.position = position;
        }

        public void Show()
        {
            AlertPopup.Open(text, null, null, autoClose, color, position, Size.Empty, DevComponents.DotNetBar.Controls.AlertButtons.None);
        }
    }
}
