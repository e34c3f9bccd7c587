// Stand-in for DevComponents DotNetBar (not served by any registry): the basic controls, each built on the nearest Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class Align
    {
        /// <summary>Horizontal and vertical string alignment as a ContentAlignment.</summary>
        public static ContentAlignment From(StringAlignment h, StringAlignment v)
        {
            int col = h == StringAlignment.Near ? 0 : h == StringAlignment.Center ? 1 : 2;
            int row = v == StringAlignment.Near ? 0 : v == StringAlignment.Center ? 1 : 2;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        private static ToolTip tips;
        /// <summary>Shows text as the hover tooltip of a control (one shared ToolTip).</summary>
        public static void SetTip(Control c, string text)
        {
            if (tips == null) tips = new ToolTip();
            tips.SetToolTip(c, text);
        }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment = StringAlignment.Near;
        private StringAlignment lineAlignment = StringAlignment.Center;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle(this);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ElementStyle BackgroundStyle { get; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; TextAlign = Align.From(textAlignment, lineAlignment); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return lineAlignment; }
            set { lineAlignment = value; TextAlign = Align.From(textAlignment, lineAlignment); }
        }

        public StringAlignment VerticalAlignment
        {
            get { return TextLineAlignment; }
            set { TextLineAlignment = value; }
        }

        public bool WordWrap { get; set; }
    }

    public class ButtonX : Button
    {
        private string tooltip = "";
        private Command command;

        public ButtonX()
        {
            BackgroundStyle = new ElementStyle(this);
            SubItems = new SubItemsCollection(null);
        }

        public ElementStyle BackgroundStyle { get; }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public bool ThemeAware { get; set; }
        public bool Checked { get; set; }
        /// <summary>A click turns Checked over (a check button), before the Click handlers run.</summary>
        public bool AutoCheckOnClick { get; set; }
        public object Shape { get; set; }
        public StringAlignment TextLineAlignment { get; set; }

        /// <summary>Items shown in a drop-down menu when the button is clicked.</summary>
        public SubItemsCollection SubItems { get; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; Align.SetTip(this, tooltip); }
        }

        public Command Command
        {
            get { return command; }
            set { command = value; if (command != null) command.Bind(this); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            base.OnClick(e);
            if (command != null) command.Execute(this);
            if (SubItems.Count > 0)
            {
                var menu = new ContextMenuStrip();
                foreach (BaseItem item in SubItems) menu.Items.Add(item.ToMenuItem());
                menu.Show(this, new Point(0, Height));
            }
        }
    }

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle(this);
            StyleMouseDown = new ItemStyle();
            StyleMouseOver = new ItemStyle();
        }

        public ItemStyle Style { get; }
        public ItemStyle StyleMouseDown { get; }
        public ItemStyle StyleMouseOver { get; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A small button shown at the right of an input control.</summary>
    public class InputButtonSettings
    {
        private readonly Button button;

        internal InputButtonSettings(Control host, EventHandler click)
        {
            button = new Button { Visible = false, Dock = DockStyle.Right, Width = 22, Text = "...", Cursor = Cursors.Default };
            button.Click += (s, e) => click(host, e);
            host.Controls.Add(button);
        }

        public bool Visible
        {
            get { return button.Visible; }
            set { button.Visible = value; }
        }
        public bool Enabled
        {
            get { return button.Enabled; }
            set { button.Enabled = value; }
        }
        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }
        public Image Image
        {
            get { return button.Image; }
            set { button.Image = value; if (value != null) button.Text = ""; }
        }
        public string Tooltip { get; set; } = "";
        private string symbol = "";

        /// <summary>A symbol character shown on the button (when it has no image).</summary>
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value ?? ""; if (button.Image == null && symbol.Length > 0) button.Text = symbol; }
        }

        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
        public int DisplayPosition { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
            ButtonCustom = new InputButtonSettings(this, (s, e) => OnButtonCustomClick(e));
            ButtonCustom2 = new InputButtonSettings(this, (s, e) => ButtonCustom2Click?.Invoke(s, e));
        }

        /// <summary>Raises ButtonCustomClick when the custom button is clicked.</summary>
        protected virtual void OnButtonCustomClick(EventArgs e)
        {
            ButtonCustomClick?.Invoke(this, e);
        }

        public ElementStyle Border { get; }
        public InputButtonSettings ButtonCustom { get; }
        public InputButtonSettings ButtonCustom2 { get; }
        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get; set; } = "";
        public Font WatermarkFont { get; set; }

        /// <summary>When on, the box gets FocusHighlightColor as background while it has the focus.</summary>
        public bool FocusHighlightEnabled { get; set; }
        public Color FocusHighlightColor { get; set; } = Color.FromArgb(255, 255, 213);
        private Color unfocusedBack = Color.Empty;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FocusHighlightEnabled) { unfocusedBack = BackColor; BackColor = FocusHighlightColor; }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (FocusHighlightEnabled && !unfocusedBack.IsEmpty) { BackColor = unfocusedBack; unfocusedBack = Color.Empty; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (PreventEnterBeep && e.KeyChar == '\r') e.Handled = true;
        }
    }

    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public CheckBoxX()
        {
            BackgroundStyle = new ElementStyle(this);
        }

        public ElementStyle BackgroundStyle { get; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public eCheckBoxPosition CheckBoxPosition { get; set; }
        public Size CheckSignSize { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;

        /// <summary>As a radio button, checking one clears the others of the same parent.</summary>
        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        // The value the box stands for: CheckValueChecked / CheckValueUnchecked / CheckValueIndeterminate by state.
        public object CheckValueChecked { get; set; } = "Y";
        public object CheckValueUnchecked { get; set; } = "N";
        public object CheckValueIndeterminate { get; set; }

        public object CheckValue
        {
            get
            {
                switch (CheckState)
                {
                    case CheckState.Checked: return CheckValueChecked;
                    case CheckState.Unchecked: return CheckValueUnchecked;
                    default: return CheckValueIndeterminate;
                }
            }
            set
            {
                if (Equals(Convert.ToString(value), Convert.ToString(CheckValueChecked))) CheckState = CheckState.Checked;
                else if (CheckValueIndeterminate != null && Equals(Convert.ToString(value), Convert.ToString(CheckValueIndeterminate))) CheckState = CheckState.Indeterminate;
                else CheckState = CheckState.Unchecked;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    var other = c as CheckBoxX;
                    if (other != null && other != this && other.checkBoxStyle == eCheckBoxStyle.RadioButton) other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>When on, the box gets FocusHighlightColor as background while it has the focus.</summary>
        public bool FocusHighlightEnabled { get; set; }
        public Color FocusHighlightColor { get; set; } = Color.FromArgb(255, 255, 213);
        private Color unfocusedBack = Color.Empty;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FocusHighlightEnabled) { unfocusedBack = BackColor; BackColor = FocusHighlightColor; }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (FocusHighlightEnabled && !unfocusedBack.IsEmpty) { BackColor = unfocusedBack; unfocusedBack = Color.Empty; }
        }

        public eDotNetBarStyle Style { get; set; }
        public string DropDownColumns { get; set; } = "";
        public string DropDownColumnsHeaders { get; set; } = "";
        public bool FocusCuesEnabled { get; set; } = true;
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get; set; } = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (PreventEnterBeep && e.KeyChar == '\r') e.Handled = true;
        }
    }

    public class GroupPanel : Panel
    {
        public GroupPanel()
        {
            Style = new ElementStyle(this);
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public ElementStyle Style { get; }
        public ElementStyle StyleMouseDown { get; }
        public ElementStyle StyleMouseOver { get; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>An on/off switch, shown as a push-like check box; Value is its state.</summary>
    public class SwitchButton : CheckBox
    {
        public SwitchButton()
        {
            BackgroundStyle = new ElementStyle(this);
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            UpdateText();
        }

        public ElementStyle BackgroundStyle { get; }
        public eDotNetBarStyle Style { get; set; }
        public Color OnTextColor { get; set; }
        public Color OffTextColor { get; set; }
        public Color OnBackColor { get; set; }
        public Color OffBackColor { get; set; }
        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";
        public object ValueTrue { get; set; } = "Y";
        public object ValueFalse { get; set; } = "N";

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>Value as ValueTrue / ValueFalse.</summary>
        public object ValueObject
        {
            get { return Value ? ValueTrue : ValueFalse; }
            set { Value = Equals(Convert.ToString(value), Convert.ToString(ValueTrue)); }
        }

        private void UpdateText()
        {
            Text = Checked ? OnText : OffText;
            var c = Checked ? OnTextColor : OffTextColor;
            if (!c.IsEmpty) ForeColor = c;
            var b = Checked ? OnBackColor : OffBackColor;
            if (!b.IsEmpty) BackColor = b;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateText();
            OnValueChanged(e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A round progress indicator; while IsRunning it spins, else it shows Value of Maximum.</summary>
    public class CircularProgress : Control
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private int angle;
        private bool running;

        public CircularProgress()
        {
            BackgroundStyle = new ElementStyle(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; }
        public eDotNetBarStyle Style { get; set; }
        public int Maximum { get; set; } = 100;
        public int Minimum { get; set; }
        private int value;
        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }
        public string ProgressText { get; set; } = "";
        public bool ProgressTextVisible { get; set; }
        public Color ProgressColor { get; set; } = SystemColors.Highlight;
        public Color PieBorderDark { get; set; }
        public Color PieBorderLight { get; set; }
        public Color SpokeBorderDark { get; set; }
        public Color SpokeBorderLight { get; set; }
        public Color SpokeColor { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }

        public bool IsRunning
        {
            get { return running; }
            set { running = value; timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0) return;
            var r = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var pen = new Pen(Color.FromArgb(60, ProgressColor), 3)) e.Graphics.DrawEllipse(pen, r);
            using (var pen = new Pen(ProgressColor, 3))
            {
                if (running) e.Graphics.DrawArc(pen, r, angle, 90);
                else if (Maximum > Minimum) e.Graphics.DrawArc(pen, r, -90, 360f * (value - Minimum) / (Maximum - Minimum));
            }
            if (ProgressTextVisible && !string.IsNullOrEmpty(ProgressText))
                TextRenderer.DrawText(e.Graphics, ProgressText, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ProgressBarX()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; }
        public Color ChunkColor { get; set; }
        public Color ChunkColor2 { get; set; }
        public bool TextVisible { get; set; }
        public eProgressBarItemColor ColorTable { get; set; }
    }

    public class ReflectionImage : PictureBox
    {
        public ReflectionImage()
        {
            BackgroundStyle = new ElementStyle(this);
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public ElementStyle BackgroundStyle { get; }
    }

    public class ReflectionLabel : Label
    {
        public ReflectionLabel()
        {
            BackgroundStyle = new ElementStyle(this);
        }

        public ElementStyle BackgroundStyle { get; }
        public bool ReflectionEnabled { get; set; } = true;
    }

    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; }

        public Color BackColorRichTextBox
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    /// <summary>A panel that slides open and shut: when shut it is hidden.</summary>
    public class SlidePanel : Panel
    {
        private bool isOpen = true;

        public eSlideSide SlideSide { get; set; }
        public bool UsesBlockingAnimation { get; set; }
        public event EventHandler IsOpenChanged;

        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                if (isOpen == value) return;
                isOpen = value;
                Visible = value;
                IsOpenChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class Slider : TrackBar
    {
        public Slider()
        {
            BackgroundStyle = new ElementStyle(this);
        }

        public ElementStyle BackgroundStyle { get; }
        public eDotNetBarStyle Style { get; set; }
        public int LabelWidth { get; set; }
        public bool TrackMarker { get; set; }
    }
}
