using System;

namespace App.Singletons
{
    // Helper call: the length of a text.
    internal static class ScopeHolder
    {
        public static int Call(string text) => text.Length;
    }
}
