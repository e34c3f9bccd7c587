using BackupDB;

namespace DataAccess
{
    /// <summary>
    /// The backup transfer settings the main program's backup window stores in AppSetting
    /// (Type, ServerAddress, BackUpDir, User, Password, Domain, RetentionDay, RetentPara).
    /// Each property reads the stored value when asked.
    /// </summary>
    internal sealed class UploadSettings
    {
        private static string Read(string name)
        {
            using (DatabaseAccess database = new DatabaseAccess())
            {
                return database.GetSetting(name);
            }
        }

        public string TransferMode { get { return Read("Type"); } }

        public string Destination { get { return Read("ServerAddress"); } }

        public string RemoteFolder { get { return Read("BackUpDir"); } }

        public string UserName { get { return Read("User"); } }

        /// <summary>
        /// The password is stored encrypted; an empty value stays empty.
        /// </summary>
        public string Password
        {
            get
            {
                string stored = Read("Password");
                return string.IsNullOrEmpty(stored) ? stored : EnDeCrypt.Decrypt(stored);
            }
        }

        public string Domain { get { return Read("Domain"); } }

        public string CleanupMode { get { return Read("RetentionDay"); } }

        public string RetentionValue { get { return Read("RetentPara"); } }
    }
}
