// Helper call: calls a native entry point of the PDF library with the given arguments and returns its result.
using System;

namespace Singletons
{
    internal static partial class IntGetter
    {
        public static TResult CallCount<T0, TResult>(Func<T0, TResult> entryPoint, T0 a0) { return entryPoint(a0); }
    }
}
