using System;

namespace App.Singletons
{
    // Helper call: the sticky-date switch (Global._StickyDate): the date input keeps its value when the form is reset.
    internal static class SingletonHolder110
    {
        public static bool Call() => TelvoLio.Global._StickyDate;
    }
}
