using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether the DYMO label printer is used (Global._DYMO): handed to the windows' bool DYMO
    /// parameter (ManEditFirearm, ReferenceReport, DataDump, ManufactureDispose).
    /// </summary>
    internal static partial class SelfHolder107
    {
        public static bool Invoke()
        {
            return Global._DYMO;
        }

        public static bool Get()
        {
            return Global._DYMO;
        }

        public static bool Call()
        {
            return Global._DYMO;
        }
    }
}
