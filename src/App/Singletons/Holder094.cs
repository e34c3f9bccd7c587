using System;

namespace App.Singletons
{
    // Helper call: whether text is null or empty.
    internal static class Holder094
    {
        public static bool Call(string text) => string.IsNullOrEmpty(text);
        public static bool c8cd5423c65935eecadbc313423cb9d11(string text) => string.IsNullOrEmpty(text);
    }
}
