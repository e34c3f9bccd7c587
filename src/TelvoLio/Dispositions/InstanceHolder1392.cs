using System.Globalization;

namespace TelvoLio.Dispositions
{
    // Helper call: a typed character in capitals, as text, under a culture.
    internal static partial class InstanceHolder1392
    {
        public static string Call(ref char value, CultureInfo culture) => char.ToUpper(value, culture).ToString();
    }
}
