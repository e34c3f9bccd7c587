using System.Globalization;

namespace TelvoLio.Dispositions
{
    // Helper call: the culture the program runs in.
    internal static partial class InstanceHolder1333
    {
        public static CultureInfo Call() => CultureInfo.CurrentCulture;
    }
}
