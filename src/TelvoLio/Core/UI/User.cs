namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The signed-in customer's account as the maker's account service keeps it (the modules the customer subscribes
    /// to). That service is not shipped and cannot be reached, so a reload finds no subscribed module and the module
    /// checks that read it refuse.
    /// </summary>
    public static class User
    {
        public static void Reload()
        {
            UserData.SubscribedModules = string.Empty;
        }
    }

    /// <summary>The account data User.Reload last read.</summary>
    public static class UserData
    {
        public static string SubscribedModules { get; set; } = string.Empty;
    }
}
