using System;

namespace App.Singletons
{
    // Helper call: whether the process is 64-bit (picks the PDF library's native DLL).
    internal static class SingletonHolder0582
    {
        public static bool Invoke() => Environment.Is64BitProcess;
    }
}
