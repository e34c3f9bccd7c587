using System;

namespace App.Singletons
{
    // Helper call: the length of a text.
    internal static class InstanceHolder069
    {
        public static int Invoke(string text) => text.Length;
        public static int Call(string text) => text.Length;
    }
}
