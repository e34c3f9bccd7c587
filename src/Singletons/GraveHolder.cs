namespace Singletons
{
    /// <summary>
    /// First step of a background FTP check pass (FtpBackgroundWorker): connects the pass's connection to the FTP host the
    /// main window's file sync uses (fn_table's ftp_host, RibbonFormMain.SyncFtpFiles); its result goes to Larch.Invoke.
    /// </summary>
    internal static class GraveHolder
    {
        /// <summary>True when the connection is made; false when no FTP host is set.</summary>
        public static bool Invoke(TelvoLio.FTP.CheckConnect check)
        {
            string host;
            using (TelvoLio.DataAccess dataAccess = new TelvoLio.DataAccess())
            {
                host = dataAccess.SelectAString("SELECT ftp_host FROM fn_table WHERE ifl_number = 0");
            }
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }
            check.Connection.ServerAddress = host;
            check.Connection.Connect();
            return check.Connection.IsConnected;
        }
    }
}
