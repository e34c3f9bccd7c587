using System;

namespace App.Singletons
{
    // Helper call: a stored "True"/"False" text as a flag (WAPistolFormUCNew's Page3 saves check boxes as Checked.ToString()).
    internal static class OfferHolder
    {
        public static bool Invoke(string text) => Convert.ToBoolean(text);
        public static bool Call(string text) => Convert.ToBoolean(text);
    }
}
