using System;

namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// Settings of the licence lookups from the FFL search window. The EZCheck lookup is a licensed
    /// feature: no licence is shipped with this build and none is made, so it is not available.
    /// IsLive: the lookup works on full licence numbers (outside live mode only the first three parts are
    /// kept). Server_Time: the time licence expiry dates are compared with.
    /// </summary>
    public static class CommonObjects
    {
        public static bool CanUseEZCheck
        {
            get { return LicenseInfo.PremiumFeatures; }
        }

        public static bool IsLive { get; set; } = true;

        public static DateTime Server_Time
        {
            get { return DateTime.Now; }
        }
    }
}
