namespace TelvoLio.Mail
{
    /// <summary>The folder the mail window attaches the program's log files from (App.tempdir in its code): the program's data folder, where its logs are kept.</summary>
    internal static class App
    {
        public static string tempdir
        {
            get { return TelvoLio.Utility.Utility.DataFolder; }
        }
    }
}
