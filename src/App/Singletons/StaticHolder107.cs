using System;

namespace App.Singletons
{
    // Helper call: joins text parts.
    internal static class StaticHolder107
    {
        public static string Invoke(string[] parts) => string.Concat(parts);
    }
}
