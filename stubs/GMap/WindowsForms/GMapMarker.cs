// Stand-in for GMap.NET.WindowsForms.GMapMarker (map control, which needs online tile services): a point on the
// map with a tooltip.
using System.Drawing;
using GMap.NET.WindowsForms.ToolTips;

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Never,
        Always
    }

    public abstract class GMapMarker
    {
        private PointLatLng position;

        protected GMapMarker(PointLatLng pos)
        {
            position = pos;
            IsVisible = true;
            Size = new Size(16, 16);
            Offset = new Point(-8, -16);
            ToolTip = new GMapToolTip(this);
            ToolTipMode = MarkerTooltipMode.OnMouseOver;
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                Overlay?.Invalidate();
            }
        }

        public string ToolTipText { get; set; }

        public GMapToolTip ToolTip { get; set; }

        public MarkerTooltipMode ToolTipMode { get; set; }

        /// <summary>Where the marker's picture starts, relative to its position on screen.</summary>
        public Point Offset { get; set; }

        public Size Size { get; set; }

        public bool IsVisible { get; set; }

        public object Tag { get; set; }

        public GMapOverlay Overlay { get; internal set; }

        internal bool IsMouseOver { get; set; }

        /// <summary>Draws the marker with its anchor at the given screen point.</summary>
        public virtual void OnRender(Graphics g, Point anchor)
        {
        }
    }
}
