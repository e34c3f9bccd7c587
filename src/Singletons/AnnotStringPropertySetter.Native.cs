// Helper call: calls a native entry point of the PDF library with the given arguments and returns its result.
using System;

namespace Singletons
{
    internal static partial class AnnotStringPropertySetter
    {
        public static TResult Call<T0, T1, T2, T3, TResult>(Func<T0, T1, T2, T3, TResult> entryPoint, T0 a0, T1 a1, T2 a2, T3 a3) { return entryPoint(a0, a1, a2, a3); }
        public static TResult Invoke<T0, T1, T2, T3, TResult>(Func<T0, T1, T2, T3, TResult> entryPoint, T0 a0, T1 a1, T2 a2, T3 a3) { return entryPoint(a0, a1, a2, a3); }
    }
}
