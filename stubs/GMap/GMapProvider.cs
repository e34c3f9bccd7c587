// Stand-in for GMap.NET.MapProviders (map control, which needs online tile services): names the map kind chosen;
// no tiles are loaded.
namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal GMapProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider EmptyProvider = new GMapProvider("None");
        public static readonly GMapProvider GoogleMap = new GMapProvider("GoogleMap");
        public static readonly GMapProvider BingMap = new GMapProvider("BingMap");
        public static readonly GMapProvider BingHybridMap = new GMapProvider("BingHybridMap");
    }
}
