using System.Drawing.Printing;

namespace DataAccess
{
    // Helper call: prints the pages across (landscape) or upright.
    internal static class SingletonHolder1222
    {
        public static void Invoke(PageSettings settings, bool landscape) => settings.Landscape = landscape;
    }
}
