using System;

namespace App.Singletons
{
    // Helper call: whether two handles differ.
    internal static class InstanceHolder1272
    {
        public static bool Call(IntPtr a, IntPtr b) => a != b;
    }
}
