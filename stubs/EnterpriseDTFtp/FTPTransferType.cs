// Stand-in for EnterpriseDT.Net.Ftp.FTPTransferType (edtFTPnet, not served): binary or text transfers.
namespace EnterpriseDT.Net.Ftp
{
    public enum FTPTransferType
    {
        ASCII,
        BINARY
    }
}
