// Stand-in for EnterpriseDT.Net.Ftp.FTPFile (edtFTPnet, not served): one entry of a directory listing.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPFile
    {
        public FTPFile(string name, bool dir, long size, DateTime lastModified, string raw)
        {
            Name = name;
            Dir = dir;
            Size = size;
            LastModified = lastModified;
            Raw = raw;
        }

        public string Name { get; private set; }

        public bool Dir { get; private set; }

        public long Size { get; private set; }

        public DateTime LastModified { get; private set; }

        public string Raw { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
