using System;

namespace Singletons
{
    /// <summary>
    /// Last step of a background FTP check pass (FtpBackgroundWorker), before the pass's CheckConnect is disposed. Its
    /// only caller tells nothing of what it does, so the call says so plainly.
    /// </summary>
    internal static class StaticHolder118
    {
        public static void Invoke(TelvoLio.FTP.CheckConnect check)
        {
            throw new NotSupportedException("StaticHolder118.Invoke(CheckConnect) is not shipped");
        }
    }
}
