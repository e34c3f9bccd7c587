// LocRM: the chart window's string resources read by name (LocRM.GetString("m98")). The resource data is not shipped.
using System;

namespace TelvoLio.Charting
{
    internal static class LocRM
    {
        public static string GetString(string name)
        {
            throw new NotSupportedException("hidden table LocRM is not shipped (index " + name + ")");
        }
    }
}
