namespace Singletons
{
    // Helper call: releases an object (a data access object, a dialog).
    internal static partial class SharedHolder5
    {
        public static void Invoke(System.IDisposable item) => item.Dispose();
    }
}
