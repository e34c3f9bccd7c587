using System;
using System.Diagnostics;

namespace App.Shared
{
    /// <summary>
    /// Refuses to start the program under an attached debugger.
    /// </summary>
    internal static class DebuggerDetector
    {
        public static void ThrowIfDebuggerAttached()
        {
            if (Debugger.IsAttached)
            {
                throw new InvalidOperationException("The program cannot run with a debugger attached.");
            }
        }
    }
}
