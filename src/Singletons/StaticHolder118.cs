namespace Singletons
{
    /// <summary>
    /// Last step of a background FTP check pass (FtpBackgroundWorker), before the pass's CheckConnect is disposed: closes
    /// the pass's connection when it was made.
    /// </summary>
    internal static class StaticHolder118
    {
        public static void Invoke(TelvoLio.FTP.CheckConnect check)
        {
            if (check.Connection.IsConnected)
            {
                check.Connection.Close();
            }
        }
    }
}
