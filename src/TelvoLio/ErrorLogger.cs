using System;
using System.IO;

namespace TelvoLio
{
    /// <summary>
    /// Appends time-stamped lines to the program's error log in its data folder.
    /// </summary>
    public static partial class ErrorLogger
    {
        public const string LogFolder = @"C:\ProgramData\Full Featured Licensing\RFID4473Seller";
        public const string LogFileName = "ErrorLog.txt";

        private static readonly object logLock = new object();

        public static void AddtoLog(string message)
        {
            lock (logLock)
            {
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(Path.Combine(LogFolder, LogFileName),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
