using System;

namespace App.Singletons
{
    // Helper call: the character at a position.
    internal static class Sentinel39
    {
        public static char Call(string text, int index) => text[index];
    }
}
