using System;

namespace App.Singletons
{
    // Helper call: writes the WA pistol page's title (WAPistolFormUCNew.SetTitle) once every field is filled.
    internal static class Sentinel83
    {
        public static void Call(TelvoLio.Form4473.WAPistolFormUCNew page) => page.SetTitle();
    }
}
