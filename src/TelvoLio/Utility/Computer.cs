namespace TelvoLio.Utility
{
    /// <summary>The signed-in user of this machine's program (Global._user_id) and the settings stored for that user.</summary>
    internal static class Computer
    {
        public static ComputerUser CurrentUser
        {
            get { return new ComputerUser(Global._user_id); }
        }
    }

    /// <summary>A user's stored settings (user_settings rows), as the 4473 seller window reads them.</summary>
    internal class ComputerUser
    {
        private readonly int userId;

        public ComputerUser(int userId)
        {
            this.userId = userId;
        }

        /// <summary>The company's face-to-face date the user keeps (setting CompanyDateFace); empty when none is stored.</summary>
        public string CompanyDateFace
        {
            get
            {
                using (DataAccess dataAccess = new DataAccess())
                {
                    return dataAccess.GetUserSetting(userId, "CompanyDateFace");
                }
            }
        }
    }
}
