using System;
using System.Diagnostics;

namespace DataAccess
{
    /// <summary>
    /// The event log the work-table statements of SqlDataAccess write their errors to: the
    /// Application log under the manufacturing source, as SqlDataAccess.WriteEventLog does.
    /// </summary>
    internal static class Tools
    {
        public static readonly ApplicationEventLogger EventLogger = new ApplicationEventLogger();

        internal sealed class ApplicationEventLogger
        {
            public void WriteEntry(string message, int eventId)
            {
                // A missing source or missing rights must not throw back into the data methods.
                try
                {
                    using (EventLog log = new EventLog("Application") { Source = "TelvoLio.Manufacturing" })
                        log.WriteEntry(message, EventLogEntryType.Error, eventId);
                }
                catch
                {
                }
            }
        }
    }
}
