using System.Drawing;

namespace DataAccess
{
    // Helper call: sets how a string format trims text that does not fit.
    internal static class SingletonHolder027
    {
        public static void Invoke(StringFormat format, StringTrimming trimming) => format.Trimming = trimming;
    }
}
