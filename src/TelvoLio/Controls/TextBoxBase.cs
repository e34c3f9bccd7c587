using System;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Controls
{
    /// <summary>
    /// The project's text box, a TextBoxX that also knows what kind of value it holds and which
    /// mark (watermark) it shows. Written from the windows and the validators (TextBoxFFLValidator,
    /// TextBoxSNValidator) that use it.
    /// </summary>
    public class TextBoxBase : TextBoxX
    {
        private ControlTypeEnum _ControlType = ControlTypeEnum.Normal;
        private MarkTextEnum _MarkTextType = MarkTextEnum.Normal;

        [Browsable(true), Category("TelvoLio"), Description("Kind of value the box holds")]
        public ControlTypeEnum ControlType
        {
            get { return _ControlType; }
            set { _ControlType = value; }
        }

        [Browsable(false)]
        public ControlTypeEnum ControlsNormalType
        {
            get { return ControlType; }
            set { ControlType = value; }
        }

        [Browsable(true), Category("TelvoLio"), Description("Kind of mark the box shows")]
        public MarkTextEnum MarkTextType
        {
            get { return _MarkTextType; }
            set { _MarkTextType = value; }
        }

        [Browsable(false)]
        public MarkTextEnum MarkText
        {
            get { return MarkTextType; }
            set { MarkTextType = value; }
        }

        [Browsable(false)]
        public MarkTextEnum TextMarkType
        {
            get { return MarkTextType; }
            set { MarkTextType = value; }
        }

        [Browsable(false)]
        public MarkTextEnum WatermarkTextMode
        {
            get { return MarkTextType; }
            set { MarkTextType = value; }
        }

        [Browsable(false)]
        public MarkTextEnum WatermarkType
        {
            get { return MarkTextType; }
            set { MarkTextType = value; }
        }

        /// <summary>
        /// The mark's text, shown while the box is empty.
        /// </summary>
        [Browsable(true), Category("TelvoLio")]
        public string TextMark
        {
            get { return WatermarkText; }
            set { WatermarkText = value; }
        }

        /// <summary>
        /// Raised when the box is clicked while it is empty and shows its mark.
        /// </summary>
        public event EventHandler TextMarkClick;

        [Browsable(true), DefaultValue(false), Category("TelvoLio")]
        public bool EnabledOriginal { get; set; }

        [Browsable(true), DefaultValue(false), Category("TelvoLio")]
        public bool FormatInput { get; set; }

        [Browsable(true), DefaultValue(false), Category("TelvoLio")]
        public bool IsSearchEnabled { get; set; }

        public string GetEntryText()
        {
            return Text.Trim();
        }

        public string GetValueString()
        {
            return Text;
        }

        public void SetText(string value)
        {
            Text = value ?? string.Empty;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (TextLength == 0 && TextMarkClick != null)
            {
                TextMarkClick(this, e);
            }
        }
    }
}
