using System;

namespace App.Singletons
{
    // Helper call: whether a character is a digit.
    internal static class StaticHolder101
    {
        public static bool Call(char c) => char.IsDigit(c);
        public static bool c8cd5423c65935eecadbc313423cb9d11(char c) => char.IsDigit(c);
    }
}
