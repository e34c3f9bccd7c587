// Helper call: calls a native entry point of the PDF library with the given arguments and returns its result.
using System;

namespace Singletons
{
    internal static partial class SingletonHolder0762
    {
        public static TResult Call<T0, T1, TResult>(Func<T0, T1, TResult> entryPoint, T0 a0, T1 a1) { return entryPoint(a0, a1); }
        public static TResult CallCount<T0, T1, TResult>(Func<T0, T1, TResult> entryPoint, T0 a0, T1 a1) { return entryPoint(a0, a1); }
        public static TResult Invoke<T0, T1, TResult>(Func<T0, T1, TResult> entryPoint, T0 a0, T1 a1) { return entryPoint(a0, a1); }
    }
}
