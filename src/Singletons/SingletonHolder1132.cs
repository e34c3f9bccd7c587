namespace Singletons
{
    // Helper call: releases a process object.
    internal static partial class SingletonHolder1132
    {
        public static void Invoke(System.Diagnostics.Process process) => process.Dispose();
    }
}
