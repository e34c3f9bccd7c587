// Stand-in for DevComponents DotNetBar (not served by any registry): validation components (Highlighter, CustomValidator).
// The Highlighter really highlights: a registered control gets a coloured background while it has the focus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    public class Highlighter : Component
    {
        private readonly Dictionary<Control, Color> original = new Dictionary<Control, Color>();
        private readonly HashSet<Control> onFocus = new HashSet<Control>();

        public Highlighter() { }
        public Highlighter(IContainer container) { if (container != null) container.Add(this); }

        public Control ContainerControl { get; set; }
        public eHighlightColor FocusHighlightColor { get; set; } = eHighlightColor.Blue;
        public string LicenseKey { get; set; } = "";

        public static Color ColorOf(eHighlightColor color, Color custom)
        {
            switch (color)
            {
                case eHighlightColor.Red: return Color.FromArgb(255, 220, 220);
                case eHighlightColor.Blue: return Color.FromArgb(220, 232, 255);
                case eHighlightColor.Green: return Color.FromArgb(220, 255, 220);
                case eHighlightColor.Orange: return Color.FromArgb(255, 236, 210);
                case eHighlightColor.Custom: return custom;
                default: return Color.Empty;
            }
        }

        /// <summary>Turns focus highlighting of a control on or off.</summary>
        public void SetHighlightOnFocus(Control control, bool highlight)
        {
            if (control == null) return;
            if (highlight)
            {
                if (onFocus.Add(control))
                {
                    control.Enter += OnEnter;
                    control.Leave += OnLeave;
                }
            }
            else if (onFocus.Remove(control))
            {
                control.Enter -= OnEnter;
                control.Leave -= OnLeave;
                OnLeave(control, EventArgs.Empty);
            }
        }

        public bool GetHighlightOnFocus(Control control)
        {
            return control != null && onFocus.Contains(control);
        }

        private void OnEnter(object sender, EventArgs e)
        {
            var c = (Control)sender;
            var color = ColorOf(FocusHighlightColor, Color.LightYellow);
            if (color.IsEmpty) return;
            if (!original.ContainsKey(c)) original[c] = c.BackColor;
            c.BackColor = color;
        }

        private void OnLeave(object sender, EventArgs e)
        {
            var c = (Control)sender;
            Color back;
            if (original.TryGetValue(c, out back))
            {
                c.BackColor = back;
                original.Remove(c);
            }
        }
    }

    public class CustomValidator : Component
    {
    }
}
