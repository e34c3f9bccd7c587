using System;

namespace App.Singletons
{
    // Helper call: the test PdfLoader.ProcessPages makes on a stored setting and on its error caption. What it does is not known from its callers, so it says so when called.
    internal static class OfferHolder
    {
        public static bool Invoke(string text) => throw new NotSupportedException("helper call OfferHolder.Invoke: its target is not known from its callers");
    }
}
