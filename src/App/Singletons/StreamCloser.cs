using System;
using System.ComponentModel;

namespace App.Singletons
{
    // Helper call: disposes a component container.
    internal static class StreamCloser
    {
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(IContainer container) => container.Dispose();
    }
}
