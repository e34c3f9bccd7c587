using System;

namespace App.Singletons
{
    // Helper call: keeps the window's sticky-date flag (Global._StickyDate).
    internal static class StaticHolder106
    {
        public static void Invoke(bool value) => TelvoLio.Global._StickyDate = value;
    }
}
