namespace TelvoLio.Scrap
{
    /// <summary>The catalog and user of the scrap manager's windows.</summary>
    internal static class Program
    {
        /// <summary>The catalog the scrap manager's connection opens (DBConnect takes a catalog name).</summary>
        public const string ConnectionString = "telvolio";

        /// <summary>The signed-in user (Global._user_id), set by the window that opens.</summary>
        public static int UserId
        {
            get { return Global._user_id; }
            set { Global._user_id = value; }
        }
    }

    /// <summary>The kinds of licence holder the scrap forms are kept for (the Class 5 cabinet).</summary>
    internal enum CabinetTypes
    {
        Standard,
        Professional
    }

    /// <summary>The help page of a scrap window (the program's help topic for the window).</summary>
    internal static class AssemblyContent
    {
        public static string GetHelpText(System.Windows.Forms.Form form)
        {
            return PublicVariables.GetHelpUrl(form);
        }
    }
}
