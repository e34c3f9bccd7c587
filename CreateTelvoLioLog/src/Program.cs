/*
 * Registers a Windows event log source under its own custom log, only if that source is not
 * registered yet.
 */
using System.Diagnostics;


namespace CreateTelvoLioLog
{
    class Program
    {
        static void Main(string[] args)
        {
        // The check lets the program run again safely, because creating a source that already
        // exists throws an exception.
        if (!EventLog.SourceExists("FFL Tools Application Log"))
            { 
            EventLog.CreateEventSource("FFL Tools Application Log", "FFL Tools Events");
            }
        }
    }
}
