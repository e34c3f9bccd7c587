using System.Diagnostics;

namespace TelvoLio.Core.UI
{
    /// <summary>The program's notice log.</summary>
    public static class FFLC
    {
        public static class Log
        {
            public static void LogNotice(string message)
            {
                Trace.WriteLine("Notice: " + message);
            }
        }
    }
}
