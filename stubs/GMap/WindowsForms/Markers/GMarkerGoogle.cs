// Stand-in for GMap.NET.WindowsForms.Markers.GMarkerGoogle (map control, which needs online tile services): a
// coloured pin, or the given picture, at a map position.
using System.Drawing;

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        none,
        blue,
        blue_small,
        blue_dot,
        green,
        green_small,
        green_dot,
        orange,
        orange_small,
        orange_dot,
        purple,
        purple_small,
        purple_dot,
        red,
        red_small,
        red_dot,
        yellow,
        yellow_small,
        yellow_dot
    }

    public class GMarkerGoogle : GMapMarker
    {
        private readonly Bitmap picture;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            Type = type;
            if (type.ToString().EndsWith("_small", System.StringComparison.Ordinal) || type.ToString().EndsWith("_dot", System.StringComparison.Ordinal))
            {
                Size = new Size(10, 10);
                Offset = new Point(-5, -10);
            }
        }

        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
        {
            picture = bitmap;
            if (bitmap != null)
            {
                Size = bitmap.Size;
                Offset = new Point(-bitmap.Width / 2, -bitmap.Height);
            }
        }

        public GMarkerGoogleType Type { get; private set; }

        public override void OnRender(Graphics g, Point anchor)
        {
            Rectangle area = new Rectangle(anchor.X + Offset.X, anchor.Y + Offset.Y, Size.Width, Size.Height);
            if (picture != null)
            {
                g.DrawImage(picture, area);
                return;
            }
            using (Brush fill = new SolidBrush(ColorOf(Type)))
            {
                g.FillEllipse(fill, area.X, area.Y, area.Width, area.Width);
                g.DrawEllipse(Pens.Black, area.X, area.Y, area.Width, area.Width);
            }
        }

        private static Color ColorOf(GMarkerGoogleType type)
        {
            string name = type.ToString();
            int cut = name.IndexOf('_');
            switch (cut >= 0 ? name.Substring(0, cut) : name)
            {
                case "blue": return Color.RoyalBlue;
                case "green": return Color.ForestGreen;
                case "orange": return Color.Orange;
                case "purple": return Color.MediumPurple;
                case "yellow": return Color.Gold;
                default: return Color.Red;
            }
        }
    }
}
