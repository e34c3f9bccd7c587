namespace Singletons
{
    /// <summary>
    /// Records the result of a background FTP check pass (FtpBackgroundWorker, after GraveHolder.Invoke) as the main
    /// window's file sync records its check (DataAccess.UpdateFtpStatus "FTP Check").
    /// </summary>
    internal static class Larch
    {
        public static void Invoke(bool result)
        {
            using (TelvoLio.DataAccess dataAccess = new TelvoLio.DataAccess())
            {
                dataAccess.UpdateFtpStatus("FTP Check", result, 0, 0, "", "");
            }
        }
    }
}
