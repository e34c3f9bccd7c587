// Stand-in for GMap.NET.WindowsForms.GMapControl (map control, which needs online tile services): a plain control
// that keeps its overlays and draws their markers over an empty background (Web Mercator at the current zoom),
// shows tooltips and raises OnMarkerClick. No map tiles are loaded and no place name is looked up.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);

    public class GMapControl : UserControl
    {
        private const int TileSize = 256;
        private PointLatLng position;
        private double zoom;
        private Point dragStart;
        private PointLatLng dragStartPosition;
        private bool dragging;

        public GMapControl()
        {
            DoubleBuffered = true;
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += OnOverlaysChanged;
            MapProvider = GMapProviders.EmptyProvider;
            EmptyTileColor = Color.Navy;
            MinZoom = 2;
            MaxZoom = 17;
            zoom = 2;
            CanDragMap = true;
            MarkersEnabled = true;
            BackColor = Color.WhiteSmoke;
        }

        public event MarkerClick OnMarkerClick;

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public GMapProvider MapProvider { get; set; }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                Invalidate();
            }
        }

        public double Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(MinZoom, Math.Min(MaxZoom > 0 ? MaxZoom : value, value));
                Invalidate();
            }
        }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; }

        public float Bearing { get; set; }

        public bool CanDragMap { get; set; }

        public Color EmptyTileColor { get; set; }

        public bool GrayScaleMode { get; set; }

        public bool NegativeMode { get; set; }

        public HelperLineOptions HelperLineOption { get; set; }

        public int LevelsKeepInMemory { get; set; }

        public bool MarkersEnabled { get; set; }

        public bool PolygonsEnabled { get; set; }

        public bool RoutesEnabled { get; set; }

        public MouseWheelZoomType MouseWheelZoomType { get; set; }

        public int RetryLoadTile { get; set; }

        public ScaleModes ScaleMode { get; set; }

        public Color SelectedAreaFillColor { get; set; }

        public bool ShowTileGridLines { get; set; }

        /// <summary>Looking a place up by name needs an online geocoder, which this build does not call.</summary>
        public GeoCoderStatusCode SetPositionByKeywords(string keys)
        {
            return GeoCoderStatusCode.ZERO_RESULTS;
        }

        /// <summary>Centres and zooms the map on the markers of the overlay with that id (all overlays when null).</summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            GMapMarker[] markers = Overlays
                .Where(o => overlayId == null || o.Id == overlayId)
                .SelectMany(o => o.Markers)
                .Where(m => m.IsVisible)
                .ToArray();
            if (markers.Length == 0)
                return false;
            double north = markers.Max(m => m.Position.Lat), south = markers.Min(m => m.Position.Lat);
            double east = markers.Max(m => m.Position.Lng), west = markers.Min(m => m.Position.Lng);
            position = new PointLatLng((north + south) / 2, (east + west) / 2);
            int best = MinZoom;
            for (int z = MaxZoom; z >= MinZoom; z--)
            {
                PointF a = Project(new PointLatLng(north, west), z), b = Project(new PointLatLng(south, east), z);
                if (Math.Abs(b.X - a.X) <= Math.Max(1, Width - 32) && Math.Abs(b.Y - a.Y) <= Math.Max(1, Height - 32))
                {
                    best = z;
                    break;
                }
            }
            zoom = best;
            Invalidate();
            return true;
        }

        /// <summary>Screen point of a latitude/longitude at the current position and zoom.</summary>
        public Point FromLatLngToLocal(PointLatLng point)
        {
            PointF p = Project(point, zoom), c = Project(position, zoom);
            return new Point((int)Math.Round(p.X - c.X + Width / 2.0), (int)Math.Round(p.Y - c.Y + Height / 2.0));
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            PointF c = Project(position, zoom);
            return Unproject(new PointF(c.X + x - Width / 2f, c.Y + y - Height / 2f), zoom);
        }

        private static PointF Project(PointLatLng point, double z)
        {
            double scale = TileSize * Math.Pow(2, z);
            double lat = Math.Max(-85.05112878, Math.Min(85.05112878, point.Lat)) * Math.PI / 180;
            double x = (point.Lng + 180) / 360 * scale;
            double y = (1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * scale;
            return new PointF((float)x, (float)y);
        }

        private static PointLatLng Unproject(PointF p, double z)
        {
            double scale = TileSize * Math.Pow(2, z);
            double lng = p.X / scale * 360 - 180;
            double n = Math.PI - 2 * Math.PI * p.Y / scale;
            double lat = 180 / Math.PI * Math.Atan(Math.Sinh(n));
            return new PointLatLng(lat, lng);
        }

        private void OnOverlaysChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (GMapOverlay overlay in e.NewItems)
                    overlay.Control = this;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowTileGridLines)
            {
                using (Pen grid = new Pen(Color.LightGray))
                {
                    for (int x = 0; x < Width; x += TileSize)
                        e.Graphics.DrawLine(grid, x, 0, x, Height);
                    for (int y = 0; y < Height; y += TileSize)
                        e.Graphics.DrawLine(grid, 0, y, Width, y);
                }
            }
            if (!MarkersEnabled)
                return;
            foreach (GMapOverlay overlay in Overlays.Where(o => o.IsVisibile))
            {
                foreach (GMapMarker marker in overlay.Markers.Where(m => m.IsVisible))
                    marker.OnRender(e.Graphics, FromLatLngToLocal(marker.Position));
            }
            foreach (GMapOverlay overlay in Overlays.Where(o => o.IsVisibile))
            {
                foreach (GMapMarker marker in overlay.Markers.Where(m => m.IsVisible && m.ToolTip != null))
                {
                    if (marker.ToolTipMode == MarkerTooltipMode.Always || (marker.ToolTipMode == MarkerTooltipMode.OnMouseOver && marker.IsMouseOver))
                        marker.ToolTip.OnRender(e.Graphics, FromLatLngToLocal(marker.Position));
                }
            }
        }

        private GMapMarker MarkerAt(Point point)
        {
            foreach (GMapOverlay overlay in Overlays.Where(o => o.IsVisibile).Reverse())
            {
                foreach (GMapMarker marker in overlay.Markers.Where(m => m.IsVisible).Reverse())
                {
                    Point anchor = FromLatLngToLocal(marker.Position);
                    Rectangle area = new Rectangle(anchor.X + marker.Offset.X, anchor.Y + marker.Offset.Y, marker.Size.Width, marker.Size.Height);
                    if (area.Contains(point))
                        return marker;
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanDragMap && e.Button == MouseButtons.Left && MarkerAt(e.Location) == null)
            {
                dragging = true;
                dragStart = e.Location;
                dragStartPosition = position;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                PointF c = Project(dragStartPosition, zoom);
                position = Unproject(new PointF(c.X - (e.X - dragStart.X), c.Y - (e.Y - dragStart.Y)), zoom);
                Invalidate();
                return;
            }
            GMapMarker over = MarkerAt(e.Location);
            bool changed = false;
            foreach (GMapMarker marker in Overlays.SelectMany(o => o.Markers))
            {
                bool isOver = marker == over;
                changed |= marker.IsMouseOver != isOver;
                marker.IsMouseOver = isOver;
            }
            if (changed)
                Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            GMapMarker marker = MarkerAt(e.Location);
            if (marker != null)
                OnMarkerClick?.Invoke(marker, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Zoom = zoom + (e.Delta > 0 ? 1 : -1);
        }
    }
}
