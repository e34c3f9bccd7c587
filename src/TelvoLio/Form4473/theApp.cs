namespace TelvoLio.Form4473
{
    /// <summary>
    /// The application object Manual4473 shows its 4473 alerts through (theApp.grl4473a).
    /// </summary>
    internal static class theApp
    {
        public static readonly Form4473Alerts grl4473a = new Form4473Alerts();
    }
}
