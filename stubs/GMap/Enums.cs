// Stand-in for enums of GMap.NET (map control, which needs online tile services).
namespace GMap.NET
{
    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
        MousePositionWithoutCenter,
        ViewCenter
    }

    public enum GeoCoderStatusCode
    {
        Unknow,
        OK,
        ZERO_RESULTS
    }
}

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions
    {
        DontShow,
        ShowAlways,
        ShowOnModifierKey
    }

    public enum ScaleModes
    {
        Integer,
        Fractional
    }
}
