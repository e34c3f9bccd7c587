using System;

namespace App.Singletons
{
    // Helper call: whether a character is a control character.
    internal static class StaticHolder131
    {
        public static bool Call(char c) => char.IsControl(c);
        public static bool Invoke(char c) => char.IsControl(c);
    }
}
