using System;
using EnterpriseDT.Net.Ftp;

namespace TelvoLio.FTP
{
    /// <summary>
    /// One pass of the background FTP check (Singletons.FtpBackgroundWorker builds one per pass and disposes it):
    /// holds the FTP connection the pass uses and closes it when disposed. Written from its caller.
    /// </summary>
    public class CheckConnect : IDisposable
    {
        private readonly FTPConnection connection = new FTPConnection();

        /// <summary>The FTP connection of this pass.</summary>
        public FTPConnection Connection
        {
            get { return connection; }
        }

        public void Dispose()
        {
            if (connection.IsConnected)
            {
                connection.Close();
            }
            connection.Dispose();
        }
    }
}
