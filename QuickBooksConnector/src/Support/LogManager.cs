using System;
using System.IO;

namespace QuickBooksConnector
{
    /// <summary>The log files an operation's "logfile" input names: each entry is appended to the file.</summary>
    internal static class LogManager
    {
        public static LogFile Q(string fileName) { return new LogFile(fileName); }
        public static LogFile getLog(string fileName) { return Q(fileName); }
        public static LogFile GetLogger(string fileName) { return Q(fileName); }
        public static LogFile GetLogFile(string fileName) { return Q(fileName); }
    }

    /// <summary>One log file: entries are appended with their time; the level (1 least to 3 most detail) is not filtered.</summary>
    internal sealed class LogFile
    {
        private readonly string fileName;

        public LogFile(string fileName)
        {
            this.fileName = fileName;
        }

        public void A(int level, string text)
        {
            lock (typeof(LogFile))
                File.AppendAllText(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }
        public void write(int level, string text) { A(level, text); }
        public void Log(int level, string text) { A(level, text); }
        public void DebugInfo(int level, string text) { A(level, text); }

        /// <summary>Writes the text as the file's content (a saved request).</summary>
        public void a(int level, string text, object unused)
        {
            File.WriteAllText(fileName, text);
        }
    }
}
