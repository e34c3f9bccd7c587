// Stand-in for EnterpriseDT.Net.Ftp.FTPException (edtFTPnet, not served): a failed FTP command.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPException : Exception
    {
        public FTPException(string message, Exception inner) : base(message, inner)
        {
        }

        public FTPException(string message) : base(message)
        {
        }
    }
}
