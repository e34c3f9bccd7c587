using System;

namespace TelvoLio.NFA
{
    // Helper call: disposes an object.
    internal static class ComponentDisposer
    {
        public static void Invoke(IDisposable disposable) => disposable.Dispose();
    }
}
