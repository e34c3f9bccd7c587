// Stand-in for GMap.NET.WindowsForms.ToolTips (map control, which needs online tile services): draws a marker's
// tooltip text in a box beside it.
using System.Drawing;

namespace GMap.NET.WindowsForms.ToolTips
{
    public class GMapToolTip
    {
        public GMapToolTip(GMapMarker marker)
        {
            Marker = marker;
            Font = SystemFonts.DefaultFont;
            Foreground = Brushes.Black;
            Fill = Brushes.LightYellow;
            Stroke = Pens.Gray;
            Offset = new Point(14, -44);
        }

        public GMapMarker Marker { get; private set; }

        public Point Offset { get; set; }

        public Font Font { get; set; }

        public Brush Foreground { get; set; }

        public Brush Fill { get; set; }

        public Pen Stroke { get; set; }

        public virtual void OnRender(Graphics g, Point anchor)
        {
            if (string.IsNullOrEmpty(Marker.ToolTipText))
                return;
            SizeF size = g.MeasureString(Marker.ToolTipText, Font);
            Rectangle box = new Rectangle(anchor.X + Offset.X, anchor.Y + Offset.Y, (int)size.Width + 8, (int)size.Height + 6);
            g.FillRectangle(Fill, box);
            g.DrawRectangle(Stroke, box);
            g.DrawString(Marker.ToolTipText, Font, Foreground, box.X + 4, box.Y + 3);
        }
    }
}
