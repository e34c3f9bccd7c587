namespace DataAccess
{
    /// <summary>
    /// Start of the backup uploader: constructing FtpUploader does the upload and the cleanup.
    /// </summary>
    internal static class UploaderStart
    {
        private static void Main()
        {
            using (new FtpUploader())
            {
            }
        }
    }
}
