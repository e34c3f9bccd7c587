using System;

namespace Singletons
{
    /// <summary>
    /// Disposes an object. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder0915
    {
        public static void Invoke(IDisposable disposable)
        {
            disposable.Dispose();
        }

        public static void Call(IDisposable disposable)
        {
            disposable.Dispose();
        }
    }
}
