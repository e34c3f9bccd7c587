using System;

namespace App.Singletons
{
    // Helper call: a number as text.
    internal static class InstanceHolder0312
    {
        public static string Invoke(ref int value) => value.ToString();
    }
}
