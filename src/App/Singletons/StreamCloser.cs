using System;
using System.ComponentModel;

namespace App.Singletons
{
    // Helper call: disposes a component container.
    internal static class StreamCloser
    {
        public static void Invoke(IContainer container) => container.Dispose();
    }
}
