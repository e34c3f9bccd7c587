using System;

namespace Singletons
{
    /// <summary>
    /// First step of a background FTP check pass (FtpBackgroundWorker); its result goes to Larch.Invoke. Its only caller
    /// tells nothing of what it does (no server, credentials or result use), so the call says so plainly.
    /// </summary>
    internal static class GraveHolder
    {
        public static bool Invoke(TelvoLio.FTP.CheckConnect check)
        {
            throw new NotSupportedException("GraveHolder.Invoke(CheckConnect) is not shipped");
        }
    }
}
