using System.ComponentModel;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.Controls
{
    /// <summary>
    /// The names the 4473 seller window uses for ComboBoxDate's options.
    /// </summary>
    public partial class ComboBoxDate
    {
        /// <summary>
        /// Set while a window fills the box from a record, so SelectedIndexChanged is not raised for
        /// those changes (the same switch as HaltSelection).
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool SuppressEvents
        {
            get { return HaltSelection; }
            set { HaltSelection = value; }
        }

        /// <summary>
        /// When true, a date part with nothing chosen shows "Unknown" as its mark.
        /// </summary>
        [Browsable(true), DefaultValue(false), Category("TelvoLio"), Description("If true an empty box shows Unknown")]
        public bool AllowUnknown
        {
            get { return WatermarkText == "Unknown"; }
            set { WatermarkText = value ? "Unknown" : string.Empty; }
        }

        /// <summary>Gives the box the look (font, colours) of the window that holds it.</summary>
        private void setControlStyle()
        {
            SkinEngine.SetControlStyle(this, FindForm());
        }

        /// <summary>Compact list: the drop-down is sized to its items, at most the twelve a month or year list holds.</summary>
        private void setLayoutToCompact()
        {
            IntegralHeight = true;
            MaxDropDownItems = 12;
        }
    }
}
