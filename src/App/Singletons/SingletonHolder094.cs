using System;
using TelvoLio;
using TelvoLio.Core.UI;

namespace App.Singletons
{
    // Helper call: closes the wait mask.
    internal static class SingletonHolder094
    {
        public static void Invoke(FMask mask) => mask.Dispose();
    }
}
