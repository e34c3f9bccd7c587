using System;

namespace App.Singletons
{
    // Helper call: text without surrounding blanks.
    internal static class Sentinel61
    {
        public static string Invoke(string text) => text.Trim();
    }
}
