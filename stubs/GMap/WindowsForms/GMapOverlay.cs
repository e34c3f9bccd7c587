// Stand-in for GMap.NET.WindowsForms.GMapOverlay (map control, which needs online tile services): a named layer of
// markers.
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace GMap.NET.WindowsForms
{
    public class GMapOverlay
    {
        public GMapOverlay() : this(null)
        {
        }

        public GMapOverlay(string id)
        {
            Id = id;
            IsVisibile = true;
            Markers = new ObservableCollection<GMapMarker>();
            Markers.CollectionChanged += OnMarkersChanged;
        }

        public string Id { get; set; }

        public bool IsVisibile { get; set; }

        public ObservableCollection<GMapMarker> Markers { get; private set; }

        public GMapControl Control { get; internal set; }

        internal void Invalidate()
        {
            Control?.Invalidate();
        }

        private void OnMarkersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (GMapMarker marker in e.NewItems)
                    marker.Overlay = this;
            }
            Invalidate();
        }
    }
}
