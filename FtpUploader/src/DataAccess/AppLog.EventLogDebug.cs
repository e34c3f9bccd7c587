namespace DataAccess
{
    internal sealed partial class AppLog
    {
        /// <summary>
        /// The stored EventLogDebug setting; logging detail is on when it holds "true".
        /// </summary>
        private static string EventLogDebug
        {
            get
            {
                using (DatabaseAccess database = new DatabaseAccess())
                {
                    return database.GetSetting("EventLogDebug") ?? string.Empty;
                }
            }
        }
    }
}
