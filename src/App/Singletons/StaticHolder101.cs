using System;

namespace App.Singletons
{
    // Helper call: whether a character is a digit.
    internal static class StaticHolder101
    {
        public static bool Call(char c) => char.IsDigit(c);
        public static bool Invoke(char c) => char.IsDigit(c);
    }
}
