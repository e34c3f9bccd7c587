using System;

namespace App.Singletons
{
    // Helper call: part of a text.
    internal static class Holder007
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }
}
