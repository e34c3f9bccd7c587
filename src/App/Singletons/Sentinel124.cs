using System;

namespace App.Singletons
{
    // Helper call: reloads the WA pistol page's fields from its data (WAPistolFormUCNew.SetUCData) after the
    // page index changes or the controls are styled.
    internal static class Sentinel124
    {
        public static void Execute(TelvoLio.Form4473.WAPistolFormUCNew page) => page.SetUCData();
        public static void Invoke(TelvoLio.Form4473.WAPistolFormUCNew page) => page.SetUCData();
    }
}
