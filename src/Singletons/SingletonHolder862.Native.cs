// Helper call: calls a native entry point of the PDF library with the given arguments and returns its result.
using System;

namespace Singletons
{
    internal static partial class SingletonHolder862
    {
        public static TResult Invoke<T0, T1, T2, T3, T4, TResult>(Func<T0, T1, T2, T3, T4, TResult> entryPoint, T0 a0, T1 a1, T2 a2, T3 a3, T4 a4) { return entryPoint(a0, a1, a2, a3, a4); }
    }
}
